/*
 * Empty component whose attribute makes Scene view clicks select this object.
 */
using UnityEngine;

[SelectionBase]
public class SelectionBase : MonoBehaviour { }
