// Stands in for the Carousel library's DragCarousel: the touch area that hands its taps to a carousel's motor.
using UnityEngine;

namespace Carousel
{
	public class DragCarousel : MonoBehaviour
	{
		public InertialMotor Carousel;

		void OnClick()
		{
			if (Carousel != null) Carousel.Click();
		}
	}
}
