/*
 * Extends the example controller so that showing it also hides every nested UIController beneath
 * it, leaving child screens to be opened or closed one at a time by transform path through
 * ShowChild and HideChild.
 */
using UnityEngine;

namespace JalbeTix
{
	namespace UIControllerExamples
	{

		namespace Popup
		{

			public class UIControllerExample8 : UIControllerExample
			{

				public override void Show()
				{
					base.Show();

					// GetComponentsInChildren also returns this object's own controller, hence the
					// skip below; children that are already inactive are not returned.
					UIController[] children = this.GetComponentsInChildren<UIController>();
					foreach (UIController child in children)
					{
						if (child == this)
						{
							continue;
						}
						child.gameObject.SetActive(false);
					}

				}

				private void ShowChild(string path)
				{
					UIController uiController = this.GetChild(path);
					if (uiController == null)
					{
						return;
					}

					uiController.Show();
				}

				private void HideChild(string path)
				{
					UIController uiController = this.GetChild(path);
					if (uiController == null)
					{
						return;
					}

					uiController.Hide();
				}

				private UIController GetChild(string path)
				{
					// Find takes a child name or slash-separated path relative to this transform;
					// a missing object, or one without a UIController, gives null, which both
					// callers silently ignore.
					Transform child = this.transform.Find(path);
					if (child == null)
					{
						return null;
					}

					return child.GetComponent<UIController>();
				}

			}

		} // Popup
	} // UIControllerExamples
} // JalbeTix
