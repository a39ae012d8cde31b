namespace GooglePlayGames.BasicApi.Video
{
    using System;

    /// <summary>
    /// Provides access to device video capture capabilities to be used in conjunction with an achievement unlock or game end.
    /// To start video capture, call the coresponding methods in order: GetCaptureCapabilities(), IsCaptureSupported(),
    /// IsCaptureAvailable() and lastly, ShowCaptureOverlay(). registration of a CaptureOverlayStateListener is required
    /// in order to receive information about the capture overlay state.
    /// </summary>
    public interface IVideoClient
    {
        /// <summary>
        /// Allows you to get the supported captures on the device.
        /// </summary>
        void GetCaptureCapabilities(Action<ResponseStatus, VideoCapabilities> callback);

        /// <summary>
        /// Allows you to shown the capture overlay. Registration of the CaptureOverlayStateListener is required
        /// via RegisterCaptureOverlayStateChangedListener in order to access the necessary VideoCaptureOverlayState values.
        /// </summary>
        void ShowCaptureOverlay();

        /// <summary>
        /// Allows you to get the initial state of capture when invoked.
        /// </summary>
        void GetCaptureState(Action<ResponseStatus, VideoCaptureState> callback);

        /// <summary>
        /// Checks to see if the video capture is available on the device.
        /// </summary>
        void IsCaptureAvailable(VideoCaptureMode captureMode, Action<ResponseStatus, bool> callback);

        /// <summary>
        /// Checks to see if the video capture is supported on the device.
        /// </summary>
        bool IsCaptureSupported();

        /// <summary>
        /// Allows you to register the CaptureOverlayStateListener interface. Registering the interface allows access to
        /// the CaptureOverlayStateListener.OnCaptureOverlayStateChanged method from which you access the
        /// different states of the capture overlay. The overlay state will change to VideoCaptureOverlayState.UKNNOWN
        /// after unregistration.
        /// </summary>
        void RegisterCaptureOverlayStateChangedListener(CaptureOverlayStateListener listener);

        /// <summary>
        /// Allows you to unregister the CaptureOverlayStateListener interface.
        /// </summary>
        void UnregisterCaptureOverlayStateChangedListener();
	}

    /// <summary>
    /// An interface that contains a method invoked when the state of the capture overlay changes.
    /// </summary>
    public interface CaptureOverlayStateListener
    {
        /// <summary>
        /// This method is invoked when a change in the capture overlay state occurs.
        /// </summary>
        void OnCaptureOverlayStateChanged(VideoCaptureOverlayState overlayState);
    }
}
