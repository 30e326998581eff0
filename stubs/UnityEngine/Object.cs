// Stand-in for Unity's UnityEngine.Object: names, the null check on destroyed objects,
// Instantiate and Destroy. The engine itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        private string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>
        /// A destroyed object compares equal to null, as in Unity.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) { return IsNull(a) && IsNull(b); }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object obj) => !IsNull(obj);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();

        private static bool IsNull(Object obj) => ReferenceEquals(obj, null) || obj.destroyed;

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            // Only a GameObject can be copied in this stub. Unity also copies a component by
            // cloning its object, and returns the copied component.
            return (T)(Object)Clone(original as GameObject, parent, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Instantiate(original, position, rotation, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            GameObject copy = Clone(original as GameObject, parent, position);
            copy.transform.localRotation = rotation;
            return (T)(Object)copy;
        }

        /// <summary>
        /// Destroys the object at the end of the frame, or once the seconds have passed.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            PlayerLoop.ScheduleDestroy(obj, t);
        }

        /// <summary>
        /// A deep copy of the tree with serialized fields copied; references into the original
        /// point at the copy. The copy wakes if it is active in the hierarchy.
        /// </summary>
        private static GameObject Clone(GameObject original, Transform parent, Vector3? position)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, map);
            foreach (var pair in map)
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            copy.name = original.name + "(Clone)";
            copy.transform.SetParentRaw(parent);
            if (position.HasValue) { copy.transform.position = position.Value; }
            PlayerLoop.Wake(copy);
            return copy;
        }

        private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name);
            copy.activeSelf = source.activeSelf;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform) { continue; }
                var added = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(added);
                map[c] = added;
            }
            foreach (Transform child in source.transform.children)
            {
                CopyTree(child.gameObject, map).transform.SetParentRaw(copy.transform);
            }
            return copy;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField));
                    if (serialized && !f.IsNotSerialized && !f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                    {
                        f.SetValue(to, Remap(f.GetValue(from), map));
                    }
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object obj)
            {
                return map.TryGetValue(obj, out Object mapped) ? mapped : obj;
            }
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) { copy.SetValue(Remap(copy.GetValue(i), map), i); }
                return copy;
            }
            // Lists and other serialized class values stay shared with the original in this stub;
            // Unity gives the copy its own.
            return value;
        }
    }
}
