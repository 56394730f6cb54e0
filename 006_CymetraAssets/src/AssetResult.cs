/*
 * Carries an action's outcome and optional message. A null or empty message makes HasMessage
 * false, which FromSuccess yields by default, so callers can stay silent on plain success.
 */
namespace Cymetra.Assets
{
    public class AssetResult
    {
        public bool Success { get; private set; }
        public string Message { get; private set; }

        public bool HasMessage { get { return !string.IsNullOrEmpty(Message); } }

        public AssetResult(string message, bool success = true)
        {
            Success = success;
            Message = message;
        }

        public static AssetResult FromError(string error)
        {
            return new AssetResult(error, false);
        }

        public static AssetResult FromSuccess(string msg = "")
        {
            return new AssetResult(msg);
        }
    }
}
