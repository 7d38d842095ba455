// Stand-in for the Unity player's frame loop: Start and Update messages, coroutines and their yield
// instructions, and Time, on simulated time. The host and the tests drive it by calling Frames.Run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour Owner;
        internal string MethodName;
        internal IEnumerator Routine;
        internal readonly Stack<IEnumerator> Stack = new Stack<IEnumerator>();
        internal Func<bool> Waiting;
        internal bool Done;
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    public class WaitUntil : YieldInstruction
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Frames
    {
        static readonly List<Coroutine> running = new List<Coroutine>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        /// <summary>Each frame, after the coroutines: the tweens move on by the scaled frame time.</summary>
        internal static event Action<float> Tick;
        /// <summary>Whether anything besides coroutines (the tweens) still waits for frames.</summary>
        internal static Func<bool> Tweening = () => false;

        internal static void Register(MonoBehaviour b)
        {
            if (b.registered) return;
            b.registered = true;
            behaviours.Add(b);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var c = new Coroutine { Owner = owner, MethodName = methodName, Routine = routine };
            c.Stack.Push(routine);
            running.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var c in running.Where(c => c.Owner == (object)owner && which(c)).ToList())
            {
                c.Done = true;
                running.Remove(c);
            }
        }

        // Runs the coroutine until its next wait.
        static void Step(Coroutine c)
        {
            while (!c.Done)
            {
                var top = c.Stack.Peek();
                if (!top.MoveNext())
                {
                    c.Stack.Pop();
                    if (c.Stack.Count == 0) { c.Done = true; running.Remove(c); }
                    continue;
                }
                switch (top.Current)
                {
                    case null: c.Waiting = NextFrame(); return;
                    case WaitForSeconds w: { float end = Time.time + w.seconds; c.Waiting = () => Time.time < end; return; }
                    case WaitForSecondsRealtime w: { float end = Time.unscaledTime + w.seconds; c.Waiting = () => Time.unscaledTime < end; return; }
                    case WaitUntil w: c.Waiting = () => !w.predicate(); return;
                    case Coroutine other: c.Waiting = () => !other.Done; return;
                    case IEnumerator nested: c.Stack.Push(nested); continue;
                    default: c.Waiting = NextFrame(); return;
                }
            }
        }

        static Func<bool> NextFrame() { int frame = Time.frameCount; return () => Time.frameCount == frame; }

        /// <summary>Whether a coroutine or a tween still waits.</summary>
        public static bool Busy => running.Count > 0 || Tweening();

        /// <summary>Runs one frame of dt seconds of unscaled time.</summary>
        public static void Step(float dt = 1f / 30f)
        {
            Time.frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.unscaledTime += dt;
            // A behaviour stays on the list until it has started, and after that only if it updates.
            behaviours.RemoveAll(b => b == null || (b.started && !b.Updates));
            foreach (var b in behaviours.ToList())
            {
                if (!b.isActiveAndEnabled) continue;
                if (!b.started) { b.started = true; b.Send("Start"); }
                b.Send("Update");
            }
            foreach (var c in running.ToList())
            {
                if (c.Done) continue;
                if (c.Owner == null) { running.Remove(c); continue; }
                try { if (c.Waiting == null || !c.Waiting()) Step(c); }
                catch (Exception e) { c.Done = true; running.Remove(c); Debug.LogException(e); }
            }
            Tick?.Invoke(Time.deltaTime);
        }

        /// <summary>Runs frames for the given span of unscaled time.</summary>
        public static void Run(float seconds, float dt = 1f / 30f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += dt) Step(dt);
        }

        /// <summary>Runs frames until nothing waits, at most maxFrames; true when it became idle.</summary>
        public static bool RunUntilIdle(int maxFrames = 3000, float dt = 1f / 30f)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (!Busy) return true;
                Step(dt);
            }
            return !Busy;
        }

        /// <summary>Empties the scene: every object, coroutine and tween, and the clocks.</summary>
        public static void Reset()
        {
            foreach (var go in GameObject.all.ToList()) go.DestroyTree();
            GameObject.all.Clear();
            running.Clear();
            behaviours.Clear();
            Time.timeScale = 1f; Time.time = Time.unscaledTime = 0; Time.frameCount = 0;
            Cleared?.Invoke();
        }

        internal static event Action Cleared;
    }
}
