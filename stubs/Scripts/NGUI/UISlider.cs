// Stands in for NGUI's UISlider, a progress bar the user may drag.
public class UISlider : UIProgressBar
{
}
