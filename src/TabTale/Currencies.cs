/*
 * An empty MonoBehaviour: it holds no fields, and its constructor does nothing.
 */
using UnityEngine;
namespace TabTale
{
	public class Currencies : MonoBehaviour
	{		
		public Currencies()
		{
		}	
	}
}
