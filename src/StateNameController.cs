/*
 * A single static coin total, shared by all scripts and kept across scene loads.
 */
using UnityEngine;

public class StateNameController : MonoBehaviour
{
    public static int Coins;
}
