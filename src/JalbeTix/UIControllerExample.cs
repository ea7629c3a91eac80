namespace JalbeTix
{
	namespace UIControllerExamples
	{
		/// <summary>
		/// The base of the examples; it adds nothing to UIController.
		/// </summary>
		public class UIControllerExample : UIController
		{

		}
	} // UIControllerExamples
} // JalbeTix
