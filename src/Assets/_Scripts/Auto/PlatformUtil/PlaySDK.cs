/*
 * Forwards recording start and stop and a win display to static methods of one Java class.
 */
using UnityEngine;

public class PlaySDK {

    static AndroidJavaClass sdk = new AndroidJavaClass("com.omp.play.PlaySDK");

    public static void StartRecording() {
        sdk.CallStatic("startRecording");
    }

    public static void StopRecording() {
        sdk.CallStatic("stopRecording");
    }

    public static void ShowWin() {
        sdk.CallStatic("showWin");
    }
}
