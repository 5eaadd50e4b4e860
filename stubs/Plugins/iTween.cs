// Stand-in for the iTween tweening package: a tween is a component on its GameObject that moves
// or scales the transform, or sends a changing value, over scaled time.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Supports only Move, Scale and Value tweens with four ease types and two loop types, fewer than
/// iTween offers. Options it does not read, such as "islocal", are ignored, so a Move always sets
/// the world position; iTween can move in local space.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuad, easeOutExpo, spring }
	public enum LoopType { none, pingPong }

	enum Kind { Move, Scale, Value }

	Kind kind;
	bool isFrom, started, done;
	int mask;                    // Move and Scale: the axes set (x 1, y 2, z 4)
	int valueType;               // Value: 0 float, 1 Vector3, 2 Color
	float[] a = new float[4], b = new float[4];
	float delay, time = 1f, elapsed;
	int lastCycle;
	EaseType easeType = EaseType.easeOutExpo;
	LoopType loopType = LoopType.none;
	string onUpdate, onComplete;
	GameObject onUpdateTarget, onCompleteTarget;
	object onCompleteParams;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		// A trailing argument without a partner is dropped here; iTween's Hash logs an error and
		// returns null for an odd count.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			h[args[i].ToString()] = args[i + 1];
		}
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, true); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value, false); }

	public static void Stop(GameObject target)
	{
		if (!target)
		{
			return;
		}
		foreach (iTween t in target.GetComponents<iTween>())
		{
			t.Kill();
		}
	}

	static void Launch(GameObject target, Hashtable raw, Kind kind, bool from)
	{
		if (!target)
		{
			return;
		}
		Hashtable args = new Hashtable(raw, StringComparer.OrdinalIgnoreCase);
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.isFrom = from;
		if (args.Contains("time")) t.time = Convert.ToSingle(args["time"]);
		if (args.Contains("delay")) t.delay = Convert.ToSingle(args["delay"]);
		if (args.Contains("easetype")) t.easeType = ParseEnum<EaseType>(args["easetype"]);
		if (args.Contains("looptype")) t.loopType = ParseEnum<LoopType>(args["looptype"]);
		t.onUpdate = args["onupdate"] as string;
		t.onComplete = args["oncomplete"] as string;
		t.onUpdateTarget = args["onupdatetarget"] as GameObject ?? target;
		t.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
		t.onCompleteParams = args["oncompleteparams"];
		if (kind == Kind.Value)
		{
			t.valueType = ReadValue(args["from"], t.a);
			ReadValue(args["to"], t.b);
			return;
		}
		Vector3 cur = t.Current();
		Vector3 given = cur;
		string whole = kind == Kind.Move ? "position" : "scale";
		if (args.Contains(whole))
		{
			object v = args[whole];
			Transform tr = v as Transform;
			given = tr == null ? (Vector3)v : kind == Kind.Move ? tr.position : tr.localScale;
			t.mask = 7;
		}
		if (args.Contains("x")) { given.x = Convert.ToSingle(args["x"]); t.mask |= 1; }
		if (args.Contains("y")) { given.y = Convert.ToSingle(args["y"]); t.mask |= 2; }
		if (args.Contains("z")) { given.z = Convert.ToSingle(args["z"]); t.mask |= 4; }
		Put(t.b, given);
		if (from)
		{
			// The rest value is where the object belongs: a tween of the same kind that already
			// displaced it gives way, and its end is taken as the rest value of those axes.
			Put(t.a, given);
			Put(t.b, cur);
			foreach (iTween o in target.GetComponents<iTween>())
			{
				if (o != t && !o.done && o.kind == kind && (o.isFrom || o.started))
				{
					for (int i = 0; i < 3; i++)
					{
						if ((o.mask & (1 << i)) != 0) t.b[i] = o.b[i];
					}
					o.Kill();
				}
			}
			t.Apply(0f);
		}
	}

	static T ParseEnum<T>(object v) where T : struct
	{
		return v is T ? (T)v : (T)Enum.Parse(typeof(T), v.ToString(), true);
	}

	static int ReadValue(object v, float[] into)
	{
		if (v is Vector3)
		{
			Put(into, (Vector3)v);
			return 1;
		}
		if (v is Color)
		{
			Color c = (Color)v;
			into[0] = c.r; into[1] = c.g; into[2] = c.b; into[3] = c.a;
			return 2;
		}
		into[0] = v == null ? 0f : Convert.ToSingle(v);
		return 0;
	}

	static void Put(float[] into, Vector3 v)
	{
		into[0] = v.x; into[1] = v.y; into[2] = v.z;
	}

	Vector3 Current()
	{
		return kind == Kind.Move ? transform.position : transform.localScale;
	}

	void Kill()
	{
		done = true;
		enabled = false;
		Destroy(this);
	}

	void Update()
	{
		if (done)
		{
			return;
		}
		elapsed += Time.deltaTime;
		if (elapsed < delay)
		{
			return;
		}
		if (!started)
		{
			Begin();
		}
		float p = time > 0f ? (elapsed - delay) / time : 1f;
		if (loopType == LoopType.none)
		{
			if (p >= 1f)
			{
				Apply(1f);
				Finish();
				return;
			}
			Apply(Ease(easeType, p));
			return;
		}
		int cycle = (int)MathF.Floor(p);
		float q = p - cycle;
		if (loopType == LoopType.pingPong && cycle % 2 == 1)
		{
			q = 1f - q;
		}
		Apply(Ease(easeType, q));
		if (cycle > 0 && cycle != lastCycle && onComplete != null && onCompleteTarget)
		{
			onCompleteTarget.SendMessage(onComplete, onCompleteParams, SendMessageOptions.DontRequireReceiver);
		}
		lastCycle = cycle;
	}

	void Begin()
	{
		started = true;
		if (kind == Kind.Value)
		{
			return;
		}
		// A newer tween of the same kind takes over the axes it drives from one already running.
		foreach (iTween o in gameObject.GetComponents<iTween>())
		{
			if (o != this && !o.done && o.started && o.kind == kind && (o.mask & mask) != 0)
			{
				o.Kill();
			}
		}
		if (!isFrom)
		{
			Put(a, Current());
		}
	}

	void Apply(float e)
	{
		int n = kind == Kind.Value ? (valueType == 0 ? 1 : valueType == 1 ? 3 : 4) : 3;
		float[] v = new float[4];
		for (int i = 0; i < n; i++)
		{
			v[i] = a[i] + (b[i] - a[i]) * e;
		}
		if (kind == Kind.Value)
		{
			if (onUpdate == null || !onUpdateTarget)
			{
				return;
			}
			object val = valueType == 0 ? (object)v[0] : valueType == 1 ? (object)new Vector3(v[0], v[1], v[2]) : new Color(v[0], v[1], v[2], v[3]);
			onUpdateTarget.SendMessage(onUpdate, val, SendMessageOptions.DontRequireReceiver);
			return;
		}
		Vector3 c = Current();
		Vector3 cur = new Vector3((mask & 1) != 0 ? v[0] : c.x, (mask & 2) != 0 ? v[1] : c.y, (mask & 4) != 0 ? v[2] : c.z);
		if (kind == Kind.Move)
		{
			transform.position = cur;
		}
		else
		{
			transform.localScale = cur;
		}
	}

	void Finish()
	{
		Kill();
		if (onComplete != null && onCompleteTarget)
		{
			onCompleteTarget.SendMessage(onComplete, onCompleteParams, SendMessageOptions.DontRequireReceiver);
		}
	}

	static float Ease(EaseType type, float t)
	{
		switch (type)
		{
			// The spring curve below is not iTween's spring formula, so its overshoot differs from
			// the real package.
			case EaseType.easeOutQuad: return 1f - (1f - t) * (1f - t);
			case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - MathF.Pow(2f, -10f * t);
			// A damped swing that passes the end, comes back and settles on it exactly at t = 1.
			case EaseType.spring: return 1f - MathF.Exp(-6f * t) * MathF.Cos(4.5f * MathF.PI * t);
			default: return t;
		}
	}
}
