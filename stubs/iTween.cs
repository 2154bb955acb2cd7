// Stand-in for the iTween animation library, written from the scripts' calls: each call tweens the
// object's position, rotation or scale linearly over "time" seconds after "delay".
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// An odd number of arguments throws here; iTween's Hash logs an error and returns null instead.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeOutBack
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => iTween.Launch(target, "position", args, false);

	public static void MoveFrom(GameObject target, Hashtable args) => iTween.Launch(target, "position", args, true);

	public static void ScaleTo(GameObject target, Hashtable args) => iTween.Launch(target, "scale", args, false);

	public static void ScaleFrom(GameObject target, Hashtable args) => iTween.Launch(target, "scale", args, true);

	public static void RotateTo(GameObject target, Hashtable args) => iTween.Launch(target, "rotation", args, false);

	/// <summary>
	/// This only halts the tweens and leaves their components on the object; iTween's Stop also
	/// destroys them.
	/// </summary>
	public static void Stop(GameObject target) => target.components.ForEach(c => (c as iTween)?.Finish());

	private static void Launch(GameObject target, string kind, Hashtable args, bool from)
	{
		// A new tween of the same kind on an object takes over the running one. Without nested
		// transforms, "islocal" moves the same values.
		iTween tween = target.components.Find(c => c is iTween && ((iTween)c).kind == kind) as iTween ?? target.AddComponent<iTween>();
		tween.kind = kind;
		// Only the "y" key overrides a single axis here; iTween also reads "x" and "z".
		Vector3 given = args.ContainsKey(kind) ? (Vector3)args[kind] : tween.Value;
		if (args.ContainsKey("y"))
		{
			given.y = Convert.ToSingle(args["y"]);
		}
		tween.from = from ? given : tween.Value;
		tween.to = from ? tween.Value : given;
		tween.start = Time.time + (args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f);
		tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		tween.running = true;
		if (from)
		{
			tween.Value = given;
		}
	}

	private void Update()
	{
		if (this.running && Time.time >= this.start)
		{
			float t = Mathf.Clamp01((Time.time - this.start) / this.duration);
			this.Value = Vector3.Lerp(this.from, this.to, t);
			this.running = t < 1f;
		}
	}

	private void Finish() => this.running = false;

	private Vector3 Value
	{
		get => this.kind == "scale" ? base.transform.localScale : this.kind == "rotation" ? base.transform.rotation.eulerAngles : base.transform.position;
		set
		{
			if (this.kind == "scale")
			{
				base.transform.localScale = value;
			}
			else if (this.kind == "rotation")
			{
				base.transform.rotation = new Quaternion { eulerAngles = value };
			}
			else
			{
				base.transform.position = value;
			}
		}
	}

	private string kind;

	private Vector3 from, to;

	private float start, duration;

	private bool running;
}
