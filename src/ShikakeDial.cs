/*
 * Empty MonoBehaviour; the AutoLocalization import is not needed by its body.
 */
using UnityEngine;
using AutoLocalization;

public class ShikakeDial : MonoBehaviour
{
}
