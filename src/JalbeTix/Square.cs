/*
 * Declares Square, a UIController subclass that adds no members of its own.
 */
using UnityEngine;

namespace JalbeTix
{
	namespace UIControllerExamples
	{

		namespace CSS
		{
			public class Square : UIController
			{
				
			}

		}  // CSS
	}  // UIControllerExamples
}  // JalbeTix
