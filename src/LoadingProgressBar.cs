using UnityEngine;

/// <summary>
/// The type of LoadingPage's progress bar field; it holds nothing of its own.
/// </summary>
public class LoadingProgressBar : MonoBehaviour {
}
