// Stand-in for the TORVILOR utility framework: the settings asset reader and the rate dialog's model.
namespace TORVILOR
{
    public enum SystemLanguage
    {
        Chinese,
    }

    /// <summary>The game's settings asset; the game's text and voice are Chinese.</summary>
    public class SettingAsset
    {
        public SystemLanguage Language = SystemLanguage.Chinese;
    }

    public class SettingReader
    {
    }

    /// <summary>Hands out the one loaded asset of type TAsset (read by TReader).</summary>
    public class IScriptableObjectReader<TReader, TAsset> where TAsset : class, new()
    {
        private static TAsset s_asset;

        public static TAsset ScriptableObject
        {
            get
            {
                if (s_asset == null)
                {
                    s_asset = new TAsset();
                }
                return s_asset;
            }
        }
    }
}

namespace TORVILOR.MODULE.FiveStarsRate
{
    /// <summary>Settings of the rate dialog: seconds before its close button works.</summary>
    public class RewardModel
    {
        public float buttCloseCountdown;
    }
}
