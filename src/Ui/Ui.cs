using System.Runtime.InteropServices.JavaScript;

namespace Rennolor.Ui
{
    /// <summary>
    /// Local voice-chat controls.
    /// </summary>
    public static class LocalVoice
    {
        /// <summary>
        /// Whether local voice is available in this world.
        /// </summary>
        public static bool IsEnabled()
        {
            // These calls go to the "ui" module, while World.cs uses "world". The first string
            // picks the module.
            return Rennolor.Sdk.Call<bool>("ui", "LocalVoice", "isEnabled");
        }

        /// <summary>
        /// Whether a working microphone was detected.
        /// </summary>
        public static bool HasMicrophone()
        {
            return Rennolor.Sdk.Call<bool>("ui", "LocalVoice", "hasMicrophone");
        }

        /// <summary>
        /// Whether the local player is currently transmitting.
        /// </summary>
        public static bool IsTransmitting()
        {
            return Rennolor.Sdk.Call<bool>("ui", "LocalVoice", "isTransmitting");
        }

        /// <summary>
        /// Whether the local player has muted their microphone.
        /// </summary>
        public static bool IsMuted()
        {
            return Rennolor.Sdk.Call<bool>("ui", "LocalVoice", "isMuted");
        }

        /// <summary>
        /// Whether the local player has chosen to deafen themselves.
        /// </summary>
        public static bool IsDeaf()
        {
            return Rennolor.Sdk.Call<bool>("ui", "LocalVoice", "isDeaf");
        }

        /// <summary>
        /// The user's current voice tier.
        /// </summary>
        public static string GetTier()
        {
            return Rennolor.Sdk.Call<string>("ui", "LocalVoice", "getTier");
        }

        /// <summary>
        /// Ask the host to change this client's tier.
        /// </summary>
        public static void RequestTier(object tier)
        {
            // Nothing comes back, so read the tier that results through GetTier later.
            Rennolor.Sdk.Call("ui", "LocalVoice", "requestTier", tier);
        }

        /// <summary>
        /// The current local voice mode.
        /// </summary>
        public static string GetMode()
        {
            return Rennolor.Sdk.Call<string>("ui", "LocalVoice", "getMode");
        }

        /// <summary>
        /// Change the local voice mode.
        /// </summary>
        public static void SetMode(object mode)
        {
            // mode is forwarded as given. GetMode reads the mode back.
            Rennolor.Sdk.Call("ui", "LocalVoice", "setMode", mode);
        }

        /// <summary>
        /// Set this client's voice zones.
        /// </summary>
        public static void SetZones(object zones)
        {
            Rennolor.Sdk.Call("ui", "LocalVoice", "setZones", zones);
        }
    }

    /// <summary>
    /// First/third person camera override for the player's own character.
    /// </summary>
    public static class ThirdPerson
    {
        /// <summary>
        /// The current third person mode.
        /// </summary>
        public static string Mode
        {
            // This is read-only; the mode is changed through SetMode.
            get { return Rennolor.Sdk.Get<string>("ui", "ThirdPerson", "mode"); }
        }

        /// <summary>
        /// Set the third person mode.
        /// </summary>
        public static void SetMode(object mode)
        {
            Rennolor.Sdk.Call("ui", "ThirdPerson", "setMode", mode);
        }
    }

    /// <summary>
    /// The local client's free camera.
    /// </summary>
    public static class Freecam
    {
        /// <summary>
        /// Whether the local client's freecam is open right now.
        /// </summary>
        public static bool Enabled
        {
            // This is read live on each access; it is changed through SetEnabled.
            get { return Rennolor.Sdk.Get<bool>("ui", "Freecam", "enabled"); }
        }

        /// <summary>
        /// Open the freecam, or put it away.
        /// </summary>
        public static void SetEnabled(object enabled)
        {
            Rennolor.Sdk.Call("ui", "Freecam", "setEnabled", enabled);
        }
    }

    /// <summary>
    /// Client-side camera controls: shots, paths, screen shake and third person.
    /// </summary>
    public static class Camera
    {
        /// <summary>
        /// Begin a shot. Returns whether the shot began.
        /// </summary>
        public static bool StartShot(object player, object shot = null)
        {
            // These shot calls take a player. PlayPath and Shake take none and act on this client.
            return Rennolor.Sdk.Call<bool>("ui", "Camera", "startShot", player, Rennolor.Sdk.Optional(shot));
        }

        /// <summary>
        /// End the running shot now. True if one was open.
        /// </summary>
        public static bool EndShot(object player)
        {
            // The bool is false when no shot was open.
            return Rennolor.Sdk.Call<bool>("ui", "Camera", "endShot", player);
        }

        /// <summary>
        /// Whether a shot is open right now.
        /// </summary>
        public static bool InShot(object player)
        {
            return Rennolor.Sdk.Call<bool>("ui", "Camera", "inShot", player);
        }

        /// <summary>
        /// Play a camera path through the given keys.
        /// </summary>
        public static bool PlayPath(object keys, object options = null)
        {
            return Rennolor.Sdk.Call<bool>("ui", "Camera", "playPath", keys, Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Shake this client's screen once.
        /// </summary>
        public static bool Shake(object options = null)
        {
            return Rennolor.Sdk.Call<bool>("ui", "Camera", "shake", Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Switch the camera to third person.
        /// </summary>
        public static void SetThirdPerson(object options = null)
        {
            Rennolor.Sdk.Call("ui", "Camera", "setThirdPerson", Rennolor.Sdk.Optional(options));
        }

        /// <summary>
        /// Whether the camera is in third person right now.
        /// </summary>
        public static bool IsThirdPerson()
        {
            return Rennolor.Sdk.Call<bool>("ui", "Camera", "isThirdPerson");
        }

        /// <summary>
        /// Where the camera is right now, as { position, rotation }.
        /// </summary>
        public static JsValue GetPose()
        {
            // The pose is an untyped JsValue holding position and rotation.
            return Rennolor.Sdk.Call<JsValue>("ui", "Camera", "getPose");
        }

        /// <summary>
        /// A world ray through this client's screen.
        /// </summary>
        public static JsValue RayFromScreen(object options = null)
        {
            return Rennolor.Sdk.Call<JsValue>("ui", "Camera", "rayFromScreen", Rennolor.Sdk.Optional(options));
        }
    }
}
