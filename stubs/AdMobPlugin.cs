// Stand-in for the ad plugin: no ad service is reached; it only reports the banner shown or hidden.
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public void StartShowing() => Engine.output("banner shown");

	public void StopShowing() => Engine.output("banner hidden");
}
