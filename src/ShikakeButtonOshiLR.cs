/*
 * Declares a MonoBehaviour that has no members and does nothing.
 */
using UnityEngine;

public class ShikakeButtonOshiLR : MonoBehaviour
{
}
