// Stand-in for Unity: the frame loop that the host runs, and Time, Input, Debug
// and WaitForSeconds, which the game's scripts read from it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    // The host moves the mouse.
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Called by the host, not by the scripts: each frame starts the scripts that have not
    // started, updates the scripts of active objects, then makes the calls that are due.
    public static class PlayerLoop
    {
        public const float FrameTime = 1f / 60f;

        class Waiting
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public string methodName;
            public float due;
            public int frame;
        }

        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Waiting> waiting = new List<Waiting>();
        static float now;
        static int frame;

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
            {
                Frame(FrameTime);
            }
        }

        public static void Frame(float deltaTime)
        {
            frame++;
            now += deltaTime;
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour script in Scripts().Where(started.Add))
            {
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts().Where(started.Contains))
            {
                Call(script, "Update");
            }
            // A wait, even of no time, ends in a later frame.
            foreach (Waiting due in waiting.Where(w => w.frame < frame && w.due <= now).ToList())
            {
                waiting.Remove(due);
                if (due.routine != null)
                {
                    Resume(due.owner, due.routine);
                }
                else
                {
                    Call(due.owner, due.methodName);
                }
            }
        }

        // A new scene starts with no scripts started and nothing waiting.
        internal static void Clear()
        {
            started.Clear();
            waiting.Clear();
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                waiting.Add(new Waiting { owner = owner, routine = routine, due = now + (wait == null ? 0 : wait.seconds), frame = frame });
            }
        }

        internal static void Later(MonoBehaviour owner, string methodName, float time)
        {
            waiting.Add(new Waiting { owner = owner, methodName = methodName, due = now + time, frame = frame });
        }

        // Unity reaches a script's Start, Update and OnMouse methods by name, private or not.
        internal static void Call(MonoBehaviour script, string methodName)
        {
            MethodInfo method = script.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                method?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            return Object.FindObjectsOfType<MonoBehaviour>().Where(s => s.enabled).ToList();
        }
    }
}
