/*
 * On start, moves this object along the iTween path "path_sky_1" over 15 seconds after a
 * one-second delay. It turns to face along the path, looking 0.15 ahead, with sine easing at both
 * ends.
 */
using System;
using UnityEngine;

[Serializable]
public class path_test : MonoBehaviour
{
    public virtual void Start()
    {
        iTween.MoveTo(
            gameObject,
            iTween.Hash(
                "path",
                iTweenPath.GetPath("path_sky_1"),
                "time",
                15,
                "delay",
                1,
                "orienttopath",
                true,
                "lookahead",
                0.15f,
                "easetype",
                iTween.EaseType.easeInOutSine
            )
        );
    }
}
