/*
 * Streams the phone camera image to a single TCP client as length-prefixed JPEG messages. Startup
 * finds the camera, gives it a render texture and starts a background thread that listens for a
 * client. UpdateStream runs each frame on the main thread, throttles to StreamFPS and the sync id,
 * and calls SendCameraFrame, which reads the pixels and hands the bytes to a thread-pool write.
 * The listener thread, the main thread and the write task all share the client reference, and
 * _isSendingFrame keeps writes from overlapping. Shutdown closes the sockets and frees the
 * textures this module created.
 */
using Braverex.Manager;
using Braverex.Simulator;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Experimental.Rendering;
using UnityEngine.Rendering;

namespace Braverex.Modules
{
    public class CameraStreamModule : ACameraStreamModule
    {
        
        public override string GetModuleInfo()
        {
            return "Camera Stream Module";
        }

        public override string GetModuleVersion()
        {
            return "1.0.0";
        }

        /// <summary>
        /// Stores the rate even when streaming is off, and UpdateStream recomputes the interval
        /// from StreamFPS on every call. An fps of 0 makes the interval infinite, so no frame is
        /// ever sent.
        /// </summary>
        public override void SetFps(int fps)
        {
            StreamFPS = fps;
            if (SystemInfo.graphicsDeviceType == GraphicsDeviceType.Null ||
                (BraverexSimContext.IsHeadless && !BraverexSimContext.EnableCameraStream)) return;
            _deltaTimeThreshold = 1.0f / StreamFPS;
        }
        
        /// <summary>
        /// Frames are held back until the frame counter reaches this id, and the frame sent then
        /// carries it. Once that frame is handed off, UpdateStream resets it to -1, which lets every
        /// later due tick send.
        /// </summary>
        public override void SetSyncId(int id) {
            _syncId = id;
            
            if (SystemInfo.graphicsDeviceType == GraphicsDeviceType.Null ||
                (BraverexSimContext.IsHeadless && !BraverexSimContext.EnableCameraStream)) return;
            
            _deltaTimeThreshold = 1.0f/StreamFPS;
        }
        
        /// <summary>
        /// Both helpers null-check what they free, so a second call from OnDestroy after an
        /// explicit Shutdown only logs.
        /// </summary>
        public override void Shutdown() {
            if (_manager != null) _manager.Log(_TAG, "Closing Stream Server");
            DestroyServer();
            CleanupTextures();
            if (_manager != null) _manager.Log(_TAG, "Stream Server Closed");
        }

        /// <summary>
        /// Unity calls this when the component is destroyed, so sockets and owned textures are
        /// freed even without an explicit Shutdown.
        /// </summary>
        void OnDestroy()
        {
            Shutdown();
        }

        /// <summary>
        /// Only a texture this module created is released, since one taken from the camera stays
        /// with the camera. It is detached from the camera first so the camera stops rendering into
        /// it. Destroy is used in play mode and DestroyImmediate outside it, as Unity requires.
        /// </summary>
        private void CleanupTextures()
        {
            if (_createdDynamicTexture && SmartphoneCameraTexture != null)
            {
                if (smartphoneCamera != null && smartphoneCamera.targetTexture == SmartphoneCameraTexture)
                    smartphoneCamera.targetTexture = null;
                
                SmartphoneCameraTexture.Release();
                
                if (Application.isPlaying) Destroy(SmartphoneCameraTexture);
                else DestroyImmediate(SmartphoneCameraTexture);
                
                SmartphoneCameraTexture = null;
                _createdDynamicTexture = false;
            }
            
            if (_reusableTex != null)
            {
                if (Application.isPlaying) Destroy(_reusableTex);
                else DestroyImmediate(_reusableTex);
                _reusableTex = null;
            }
        }
        
        /// <summary>
        /// Without a graphics device, or when running headless without camera streaming enabled,
        /// this only disables the camera and clears IsStreaming. No listener thread starts in that
        /// case.
        /// </summary>
        public override void Startup(BraverexManager manager)
        {
            _manager = manager;
            
            bool isGraphicsNull = SystemInfo.graphicsDeviceType != GraphicsDeviceType.Null;
            bool headlessAllowed = !BraverexSimContext.IsHeadless || BraverexSimContext.EnableCameraStream;
            
            if (!isGraphicsNull || !headlessAllowed) 
            {
                if (smartphoneCamera != null) smartphoneCamera.enabled = false;
                IsStreaming = false;
                return;
            }

            // When no camera was assigned, the Camera on the child named smartphone_frontCam under
            // the framework's smartphone is used.
            if (smartphoneCamera == null && _manager != null && _manager.GetFramework() != null && _manager.GetFramework().smartphone != null)
            {
                var camTransform = _manager.GetFramework().smartphone.transform.Find("smartphone_frontCam");
                if (camTransform != null) smartphoneCamera = camTransform.GetComponent<Camera>();
            }

            // An existing target texture is reused and left to its owner. Otherwise a 480 by 640
            // RGBA8 texture with a 16-bit depth buffer is created once and flagged for
            // CleanupTextures.
            if (smartphoneCamera != null && smartphoneCamera.targetTexture != null)
            {
                SmartphoneCameraTexture = smartphoneCamera.targetTexture;
                _createdDynamicTexture = false;
            }
            else
            {
                if (SmartphoneCameraTexture == null)
                {
                    SmartphoneCameraTexture = new RenderTexture(480, 640, 16, GraphicsFormat.R8G8B8A8_UNorm);
                    _createdDynamicTexture = true;
                }
                if (smartphoneCamera != null) smartphoneCamera.targetTexture = SmartphoneCameraTexture;
            }

            if (smartphoneCamera != null) smartphoneCamera.enabled = true;

            InitializeServer();
        }

        /// <summary>
        /// Stopping the old server first makes the previous listener thread's blocking accept fail,
        /// which ends that thread through its catch. The new thread is a background thread, so it
        /// does not keep the process alive.
        /// </summary>
        public void InitializeServer() {
            DestroyServer();
            _tcpListenerThread = new Thread(ListenForIncommingRequests);
            _tcpListenerThread.IsBackground = true;
            _tcpListenerThread.Start();
        }

        /// <summary>
        /// Closes the single client and stops the listener. Errors are only logged, so shutdown
        /// carries on.
        /// </summary>
        public void DestroyServer() {
            try {
                if (_connectedTcpClient != null) {
                    _connectedTcpClient.Close();
                    _connectedTcpClient = null;
                }

                if (_tcpListener != null) {
                    _tcpListener.Stop();
                    _tcpListener = null;
                }
            } catch (Exception e) {
                Debug.LogWarning(_TAG + ": Error destroying server: " + e.Message);
            }
        }

        /// <summary>
        /// Once the elapsed time reaches 1/StreamFPS, each call counts a frame id and tries to
        /// send. The timer resets only when a frame is handed off, so a missing or busy client
        /// means a retry on every later call, and the sync id waits for the frame that goes. Example:
        /// at 12 fps the interval is about 0.083 s, and with _syncId 5 and _frameId 2 the calls at
        /// ids 2, 3 and 4 skip and id 5 sends.
        /// </summary>
        public void UpdateStream()
        {
            if (SystemInfo.graphicsDeviceType == GraphicsDeviceType.Null ||
                (BraverexSimContext.IsHeadless && !BraverexSimContext.EnableCameraStream)) return;

            _deltaTimeThreshold = 1.0f / StreamFPS;
            if (IsStreaming && _lastFrameTime >= _deltaTimeThreshold) {
                if (_frameId >= _syncId)
                {
                    if (SendCameraFrame())
                    {
                        _lastFrameTime = 0;
                        _syncId = -1;
                    }
                }
                _frameId++;
            }
            _lastFrameTime += Time.deltaTime;
        }
        
        /// <summary>
        /// The port is the base plus ten per framework index, and a positive BasePort from the
        /// context replaces the default 40405 with BasePort + 1. Example: BasePort 40000 and index
        /// 2 give 40021. If binding to all interfaces throws a socket error, it binds to loopback
        /// instead.
        /// </summary>
        private void ListenForIncommingRequests() {
            try {
                var activeBraverexFramework = _manager.GetFramework();
                if (BraverexSimContext.BasePort > 0)
                {
                    _basePort = BraverexSimContext.BasePort + 1;
                }
                int streamPort = _basePort + activeBraverexFramework.BraverexIDX * 10;

                try {
                    _tcpListener = new TcpListener(IPAddress.Parse("0.0.0.0"), streamPort);
                    _tcpListener.ExclusiveAddressUse = false;
                    _tcpListener.Start();
                } catch (SocketException) {
                    _tcpListener = new TcpListener(IPAddress.Loopback, streamPort);
                    _tcpListener.ExclusiveAddressUse = false;
                    _tcpListener.Start();
                }
                
                _manager.Log(_TAG, $"Stream Server is listening port {streamPort}");

                // Only one client is kept, and later connections are closed at once until a failed
                // write or shutdown clears the slot.
                while (true) {
                    var client = _tcpListener.AcceptTcpClient();
                    // Disables Nagle batching so each frame goes out without waiting for more
                    // data.
                    client.NoDelay = true;

                    if (_connectedTcpClient == null) {
                        _manager.Log(_TAG, "Client connected");
                        _connectedTcpClient = client;
                        Debug.Log(_connectedTcpClient);
                    } else {
                        client.Close();
                    }
                }
            } catch (Exception socketException) {
                // Stopping the listener in DestroyServer also ends up here, which ends the thread.
                if (_manager != null) {
                    _manager.Log(_TAG, "Listen Socket Exception " + socketException);
                    _manager.Log(_TAG, "Disconnecting Stream Client");
                }
            }
        }

        /// <summary>
        /// Returns false when there is no client or a previous write is still running. The frame is
        /// read on the calling thread, optionally mirrored, encoded as JPEG and packed as a 4-byte
        /// length, the JPEG, then the frame id, sync id and timestamp. The length counts only what
        /// follows it: a 10000-byte JPEG with the two 8-byte ids gives 10016 plus the timestamp's
        /// size.
        /// </summary>
        private bool SendCameraFrame() {
            try {
                if (_connectedTcpClient == null || _isSendingFrame) return false;

                var networkStream = _connectedTcpClient.GetStream();
                if (networkStream.CanWrite) {
                    RenderTexture originalTarget = smartphoneCamera.targetTexture;
                    RenderTexture sourceToRead = originalTarget;
                    RenderTexture flipTex = null;

                    // Blitting with scale (-1, 1) and offset (1, 0) mirrors the image horizontally
                    // into a temporary texture with the same descriptor, which is released right
                    // after the readback.
                    if (FlipPhoneCamera && originalTarget != null) {
                        flipTex = RenderTexture.GetTemporary(originalTarget.descriptor);
                        Graphics.Blit(originalTarget, flipTex, new Vector2(-1, 1), new Vector2(1, 0));
                        sourceToRead = flipTex;
                    }

                    if (sourceToRead != null) {
                        // The CPU-side texture is kept between frames and rebuilt only when the
                        // source size changes.
                        if (_reusableTex == null || _reusableTex.width != sourceToRead.width || _reusableTex.height != sourceToRead.height) {
                            if (_reusableTex != null) Destroy(_reusableTex);
                            _reusableTex = new Texture2D(sourceToRead.width, sourceToRead.height, TextureFormat.RGB24, false);
                        }

                        // ReadPixels copies from the active render texture, so the source is made
                        // active for the copy and cleared afterwards.
                        RenderTexture.active = sourceToRead;
                        _reusableTex.ReadPixels(new Rect(0, 0, sourceToRead.width, sourceToRead.height), 0, 0);
                        _reusableTex.Apply();
                        RenderTexture.active = null;
                    }

                    if (flipTex != null) RenderTexture.ReleaseTemporary(flipTex);

                    // BitConverter yields host byte order, so on a little-endian host these
                    // reversals, and the one on the length, make the fields big-endian.
                    var frameIdBytes = BitConverter.GetBytes((long)_frameId);
                    Array.Reverse(frameIdBytes);

                    var syncIdBytes = BitConverter.GetBytes((long)_syncId);
                    Array.Reverse(syncIdBytes);

                    var frameTimestampBytes = BitConverter.GetBytes(BraverexSimTime.CurrentTimeMillis);
                    Array.Reverse(frameTimestampBytes);

                    var cameraStream = _reusableTex.EncodeToJPG(StreamQuality);

                    byte[] sendBytes;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (BinaryWriter writer = new BinaryWriter(ms))
                        {
                            byte[] byteLength = BitConverter.GetBytes(cameraStream.Length + frameIdBytes.Length + syncIdBytes.Length + frameTimestampBytes.Length);
                            Array.Reverse(byteLength);
                            
                            writer.Write(byteLength);
                            writer.Write(cameraStream);
                            writer.Write(frameIdBytes);
                            writer.Write(syncIdBytes);
                            writer.Write(frameTimestampBytes);
                            sendBytes = ms.ToArray();
                        }
                    }

                    if (_connectedTcpClient.Connected) {
                        _isSendingFrame = true;
                        
                        // The write runs on the thread pool and true is returned at once, so the
                        // frame timer resets before the bytes are sent. _isSendingFrame blocks new
                        // frames until this write ends. A failed write drops the client so the
                        // listener can accept a new one.
                        Task.Run(async () => {
                            try {
                                await networkStream.WriteAsync(sendBytes, 0, sendBytes.Length);
                            } catch (Exception) {
                                if (_connectedTcpClient != null) {
                                    _connectedTcpClient.Close();
                                    _connectedTcpClient = null;
                                }
                            } finally {
                                _isSendingFrame = false;
                            }
                        });
                        
                        return true;
                    }
                }
            } catch (Exception) {
                // Any error while preparing the frame also drops the client and clears the sending
                // flag.
                _connectedTcpClient.Close();
                _connectedTcpClient = null;
                _isSendingFrame = false;
                return false;
            }
            return false;
        }
        
        private TcpListener _tcpListener;
        private Thread _tcpListenerThread;
        private TcpClient _connectedTcpClient;

        /// <summary>
        /// Seconds since the last frame was handed off, built up from Time.deltaTime.
        /// </summary>
        private float _lastFrameTime;
        [Range(1, 60)] public int StreamFPS = 12;
        private float _deltaTimeThreshold = 1f / 12f;

        private bool _processingFrame;

        [Range(0, 100)] public int StreamQuality = 75;
        private int _basePort = 40405;
        public bool FlipPhoneCamera;

        public bool IsStreaming;

        /// <summary>
        /// Counts every due tick, including skipped and failed ones, and goes out with each frame.
        /// </summary>
        private int _frameId;

        /// <summary>
        /// A value of -1 means no pending sync, and any non-negative value holds frames until
        /// _frameId reaches it.
        /// </summary>
        private int _syncId = -1;

        private IRemoteControlModule _rcmodule;
        public RenderTexture SmartphoneCameraTexture;

        /// <summary>
        /// True only when Startup created SmartphoneCameraTexture, which tells CleanupTextures it
        /// may release it.
        /// </summary>
        private bool _createdDynamicTexture;
        
        private static string _TAG = "CameraStreamModule";

        /// <summary>
        /// Shared between the main thread and the write task.
        /// </summary>
        private bool _isSendingFrame = false;
        private Texture2D _reusableTex;
    }
}
