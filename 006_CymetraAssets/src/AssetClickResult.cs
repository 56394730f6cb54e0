/*
 * Pairs an asset with the verb chosen for it; the verb is null when a menu closes without a
 * choice.
 */
namespace Cymetra.Assets
{
    public class AssetClickResult
    {
        public Asset Asset { get; private set; }
        public AssetVerb Verb { get; private set; }

        public AssetClickResult(Asset asset, AssetVerb verb)
        {
            Asset = asset;
            Verb = verb;
        }
    }
}
