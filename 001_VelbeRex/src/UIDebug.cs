/*
 * Declares a MonoBehaviour with no members, so attaching it to a GameObject adds no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDebug : MonoBehaviour
{
}
