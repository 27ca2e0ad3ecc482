using UnityEngine;

// The revive countdown; the revive button removes it so that the countdown stops.
public class reviveUiTimer : MonoBehaviour {
}
