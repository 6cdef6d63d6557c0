/*
 * On start, gets the sprite animation on this object and plays "run_45R"; that component must be
 * present.
 */
using System;
using UnityEngine;

[Serializable]
public class menu_playanim : MonoBehaviour
{
    public exSpriteAnimation ex_SpriteAnimation;

    public virtual void Start()
    {
        ex_SpriteAnimation = (exSpriteAnimation)gameObject.GetComponent(typeof(exSpriteAnimation));
        ex_SpriteAnimation.Play("run_45R");
    }
}
