/*
 * Handles the open verb for audio assets as a play/pause toggle and passes every other verb to the
 * base handler.
 */
using System;
using Cymetra.Assets;
using Cymetra.UI;

namespace Cymetra.Assets.ContentHandlers
{
    public class AudioHandler : AssetContentHandler
    {
        public override void Run(IAssetPageProvider provider, Asset asset, AssetVerb verb, Action<AssetResult> completed)
        {
            // The file is resolved before the verb is checked, so non-open verbs also resolve it.
            var filename = ResolveReferenceAsFile(provider, asset, verb);

            if (verb.Type == "open")
            {
                var player = new AudioPlayer();

                // A playing player pauses, one not yet loaded starts the resolved file, and one
                // loaded but stopped resumes with an empty success message.
                if (player.IsPlaying)
                {
                    player.Pause();

                    // completed may be null, so each branch checks it before reporting.
                    if (completed != null)
                        completed(AssetResult.FromSuccess("Audio was paused."));
                }
                else if (!player.IsLoaded)
                {
                    player.Play(filename);
                    if (completed != null)
                        completed(AssetResult.FromSuccess("Audio is playing."));
                }
                else
                {
                    player.Play();
                    if (completed != null)
                        completed(AssetResult.FromSuccess(""));
                }
            }
            else
                base.Run(provider, asset, verb, completed);
            
        }
    }
}
