/*
 * Answers every verb with an error naming verb, content type and asset id; completed must be
 * non-null here.
 */
using System;

namespace Cymetra.Assets.ContentHandlers
{
    public class NullHandler : AssetContentHandler
    {
        public override void Run(IAssetPageProvider provider, Asset asset, AssetVerb verb, Action<AssetResult> completed)
        {
            completed(AssetResult.FromError($"Unhandled action '{verb.Type}' for type '{asset.Content.Type}' for asset id '{asset.Id}'"));
        }
    }
}
