// Stands in for the Carousel library's CarouselCenterOnChild: moves the carousel on its object so that an
// item sits in the centre, then calls onFinished.
using System;
using UnityEngine;

namespace Carousel
{
	public class CarouselCenterOnChild : MonoBehaviour
	{
		public Action onFinished;

		public GameObject CenteredObject { get; private set; }

		public void CenterOn(GameObject target)
		{
			AbstractCarousel carousel = GetComponent<AbstractCarousel>();
			int index = carousel.GetIndexByObject(target);
			if (index < 0) return;
			carousel.MoveAbsolute(new Vector3(-index * carousel.spacing, 0f, 0f));
			CenteredObject = target;
			if (onFinished != null) onFinished();
		}
	}
}
