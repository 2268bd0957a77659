/*
 * Defines a MonoBehaviour whose Start method is empty, so Unity's call to it does nothing.
 */
using UnityEngine;

namespace VelbeRex.CYTERIA
{
	public class DebuggerContainer : MonoBehaviour
	{
		void Start()
		{
		}
	}
}
