// Stands in for the Carousel library's InertialMotor, which turns the carousel on its object; a tap that
// ends no drag is reported to OnClickItem.
using System;
using UnityEngine;

namespace Carousel
{
	public class InertialMotor : MonoBehaviour
	{
		public Action OnClickItem;

		public void Click()
		{
			if (OnClickItem != null) OnClickItem();
		}
	}
}
