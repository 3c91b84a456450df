// A stand-in for the animator controller (art): which clip a trigger or parameter starts, and the
// events each clip sends, in seconds after it starts.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Clips holds one piece of state, the opened set, shared by every animator that uses For;
/// everything else is decided afresh on each call from the animator's flags at that moment.
/// </summary>
public static class Clips
{
    /// <summary>
    /// Animators that have already started an opening. Nothing here removes an entry, so once an
    /// animator is in the set, every later "opening" request for it gets no clip.
    /// </summary>
    static readonly HashSet<Animator> opened = new HashSet<Animator>();

    /// <summary>
    /// The events are stored in the order they are written. Each time is in seconds from the clip's
    /// start, and each function name is the message the event sends.
    /// </summary>
    static AnimationClip Clip(string name, params (float time, string function)[] events)
    {
        var list = new List<AnimationEvent>();
        foreach (var e in events) { list.Add(new AnimationEvent(e.time, e.function)); }
        return new AnimationClip(name, list.ToArray());
    }

    /// <summary>
    /// For is called with a trigger or parameter name and reads the animator's flags at the time of
    /// the call, so any flag must be set before the trigger fires. Any name not listed gets null,
    /// meaning no clip starts.
    /// </summary>
    public static AnimationClip For(Animator anim, string parameter)
    {
        bool sky = anim.GetBool("isSkydiveCanopy");
        switch (parameter)
        {
            case "jump":
                // With isWS set, the jump also sends showWSLimbs at 0.3 s, together with jumped.
                return anim.GetBool("isWS")
                    ? Clip("jump", (0.3f, "jumped"), (0.3f, "showWSLimbs"), (1.3f, "isFalling"))
                    : Clip("jump", (0.3f, "jumped"), (1.3f, "isFalling"));
            case "fallOff":
                return Clip("fallOff", (0.5f, "isFalling"));
            // All six names send the same single event, but each clip keeps the parameter's own
            // name.
            case "dep0": case "dep1": case "dep2": case "dep3": case "dep4": case "deploy":
                return Clip(parameter, (0.3f, sky ? "skyPCOut" : "pcOut"));
            case "opening":
                // Only the first opening number an animator is given starts the opening.
                if (!opened.Add(anim)) { return null; }
                int n = anim.GetInteger("opening");
                // sky is tested first, so a canopy with isSkydiveCanopy set sends skyCanopyOut
                // even when isUnp or isStatic is also set. Without sky, either of those two flags
                // gives unpackedOut.
                string canopyOut = sky ? "skyCanopyOut" : anim.GetBool("isUnp") || anim.GetBool("isStatic") ? "unpackedOut" : "canopyOut";
                // For example, an opening number of 6 ends with hasLTSevere at 2.5 s. Any number
                // other than 5, 6 or 7, such as 0 or 4, ends with togglePop.
                string end = n == 5 ? "hasLTModerate" : n == 6 ? "hasLTSevere" : n == 7 ? "hasHighSpeedMal" : "togglePop";
                return Clip("opening", (0.4f, canopyOut), (0.5f, "hasOpening"), (2.5f, end));
            case "kick":
                return Clip("kick", (1.0f, "clearLT"));
            case "chop":
                return Clip("chop", (0.2f, "rigHasCutaway"), (0.3f, "hasCutaway"));
            case "pullReserve":
                return Clip("pullReserve", (0.2f, "rigHasPulledReserve"), (0.3f, "showReserve"), (0.5f, "hasOpening"),
                    (1.0f, "rigHasOpenedReserveAfterCutaway"), (2.5f, "togglePop"));
            case "aad":
                return Clip("aad", (0.2f, "rigHasReserveOpeningFromAAD"), (0.3f, "showReserve"), (0.5f, "hasOpening"), (2.5f, "togglePop"));
            case "dep":
                // Unlike the dep0 to dep4 cases, this clip ignores isSkydiveCanopy and always
                // sends pcOut and then canopyOut.
                return Clip("dep", (0.3f, "pcOut"), (1.5f, "canopyOut"));
        }
        return null;
    }
}
