using System;
using UnityEngine;

[Serializable]
public class bug7_player : MonoBehaviour {
    public GameObject bugd;
    public GameObject lb;
    /// <summary>
    /// Per-axis flags that mark the position as inside the box tested below; they are cleared again
    /// at the end of every controlled frame.
    /// </summary>
    private int xsw;
    private int ysw;
    private int zsw;
    public virtual void Start() {
        this.xsw = 0;
        this.ysw = 0;
        this.zsw = 0;
    }
    public virtual void Update() {
        // One-shot request: resetting the shared flag makes the sound start once per request
        // instead of every frame.
        if (title.sound_on == 1) {
            this.audio.Play();
            title.sound_on = 0;
        }
        // Fades the volume by 0.01 per frame while svol is 1, stopping once it reaches zero.
        if (title.svol == 1 && !(this.audio.volume <= 0)) this.audio.volume = this.audio.volume - 0.01f;
        int bsw = ((lbutton)this.lb.GetComponent(typeof(lbutton))).bsw;
        int sw = ((lbutton)this.lb.GetComponent(typeof(lbutton))).sw;
        int ko = ((bugdenai_js)this.bugd.GetComponent(typeof(bugdenai_js))).ko;
        // Movement and the trigger check run only while the lbutton bsw is 1 and both sw and ko
        // are 0; otherwise the collider is forced back to solid.
        if (bsw == 1 && ko == 0 && sw == 0) {
            if (Input.GetButton("Dleft")) this.transform.Translate(this.transform.right * -0.05f);
            if (Input.GetButton("Dright")) this.transform.Translate(this.transform.right * 0.05f);
            if (Input.GetButton("Dup")) this.transform.Translate(this.transform.forward * 0.05f);
            if (Input.GetButton("Ddown")) this.transform.Translate(this.transform.forward * -0.05f);
            // Stick values within ±0.1 are ignored as a dead zone. Beyond it, the step scales with
            // how far the stick is pushed, and the vertical axis uses a negated factor.
            if (!(Input.GetAxis("Left Stick Horizontal") >= -0.1f)) this.transform.Translate(this.transform.right * 0.05f * Input.GetAxis("Left Stick Horizontal"));
            if (!(Input.GetAxis("Left Stick Horizontal") <= 0.1f)) this.transform.Translate(this.transform.right * 0.05f * Input.GetAxis("Left Stick Horizontal"));
            if (!(Input.GetAxis("Left Stick Vertical") <= 0.1f)) this.transform.Translate(this.transform.forward * -0.05f * Input.GetAxis("Left Stick Vertical"));
            if (!(Input.GetAxis("Left Stick Vertical") >= -0.1f)) this.transform.Translate(this.transform.forward * -0.05f * Input.GetAxis("Left Stick Vertical"));
            // Open intervals: x and z strictly between -1.2 and -0.8, y strictly between -1 and 1.
            // For example, position (-1, 0, -1) sets all three flags, so the collider becomes a
            // trigger.
            if (!(this.transform.position.x <= -1.2f)) if (!(this.transform.position.x >= -0.8f)) this.xsw = 1;
            if (!(this.transform.position.y >= 1)) if (!(this.transform.position.y <= -1)) this.ysw = 1;
            if (!(this.transform.position.z <= -1.2f)) if (!(this.transform.position.z >= -0.8f)) this.zsw = 1;
            if (this.xsw == 1 && this.ysw == 1 && this.zsw == 1) this.collider.isTrigger = true; else if (this.xsw == 0 || this.ysw == 0 || this.zsw == 0) this.collider.isTrigger = false;
            // Clearing the flags here means the trigger state reflects only this frame's position.
            this.xsw = 0;
            this.ysw = 0;
            this.zsw = 0;
        } else this.collider.isTrigger = false;
    }
    /// <summary>
    /// Unity reports no collision events while the collider is a trigger, so this fires only
    /// outside that box or while movement is locked.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision) {
        if (collision.gameObject.tag == "Finish") this.bugd.SendMessage("bugdasu");
    }
}
