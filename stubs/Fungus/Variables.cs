// Stand-in for Fungus's variables and the data fields that hold either a value or a variable.
using System.Globalization;
using UnityEngine;

namespace Fungus
{
    /// <summary>
    /// Holds only the value, as a plain field. In Fungus a variable also carries a key and exposes
    /// Value as a property, but a variable here has no key and is known only by its object's name.
    /// </summary>
    public abstract class Variable<T> : MonoBehaviour
    {
        public T Value;
    }

    public class GameObjectVariable : Variable<GameObject> { }

    public class TransformVariable : Variable<Transform> { }

    public class Vector3Variable : Variable<Vector3> { }

    public class FloatVariable : Variable<float> { }

    public class IntegerVariable : Variable<int> { }

    public class StringVariable : Variable<string> { }

    public class BooleanVariable : Variable<bool> { }

    public struct GameObjectData
    {
        public GameObject gameObjectVal;
        public GameObjectVariable gameObjectRef;

        public GameObjectData(GameObject v) { gameObjectVal = v; gameObjectRef = null; }

        public GameObject Value
        {
            get => gameObjectRef != null ? gameObjectRef.Value : gameObjectVal;
            set { if (gameObjectRef != null) { gameObjectRef.Value = value; } else { gameObjectVal = value; } }
        }
    }

    public struct TransformData
    {
        public Transform transformVal;
        public TransformVariable transformRef;

        public TransformData(Transform v) { transformVal = v; transformRef = null; }

        public Transform Value
        {
            get => transformRef != null ? transformRef.Value : transformVal;
            set { if (transformRef != null) { transformRef.Value = value; } else { transformVal = value; } }
        }
    }

    public struct Vector3Data
    {
        public Vector3 vector3Val;
        public Vector3Variable vector3Ref;

        public Vector3Data(Vector3 v) { vector3Val = v; vector3Ref = null; }

        public Vector3 Value
        {
            get => vector3Ref != null ? vector3Ref.Value : vector3Val;
            set { if (vector3Ref != null) { vector3Ref.Value = value; } else { vector3Val = value; } }
        }
    }

    public struct FloatData
    {
        public float floatVal;
        public FloatVariable floatRef;

        public FloatData(float v) { floatVal = v; floatRef = null; }

        public float Value
        {
            get => floatRef != null ? floatRef.Value : floatVal;
            set { if (floatRef != null) { floatRef.Value = value; } else { floatVal = value; } }
        }

        public static implicit operator float(FloatData data) => data.Value;

        /// <summary>
        /// The variable's name, or the value itself.
        /// </summary>
        public string GetDescription() => floatRef != null ? floatRef.name : floatVal.ToString(CultureInfo.InvariantCulture);
    }

    public struct IntegerData
    {
        public int integerVal;
        public IntegerVariable integerRef;

        public IntegerData(int v) { integerVal = v; integerRef = null; }

        public int Value
        {
            get => integerRef != null ? integerRef.Value : integerVal;
            set { if (integerRef != null) { integerRef.Value = value; } else { integerVal = value; } }
        }
    }

    public struct StringData
    {
        public string stringVal;
        public StringVariable stringRef;

        public StringData(string v) { stringVal = v; stringRef = null; }

        public string Value
        {
            get => stringRef != null ? stringRef.Value : stringVal;
            set { if (stringRef != null) { stringRef.Value = value; } else { stringVal = value; } }
        }
    }

    public struct BooleanData
    {
        public bool booleanVal;
        public BooleanVariable booleanRef;

        public BooleanData(bool v) { booleanVal = v; booleanRef = null; }

        public bool Value
        {
            get => booleanRef != null ? booleanRef.Value : booleanVal;
            set { if (booleanRef != null) { booleanRef.Value = value; } else { booleanVal = value; } }
        }

        /// <summary>
        /// The variable's name, or the value itself.
        /// </summary>
        public string GetDescription() => booleanRef != null ? booleanRef.name : booleanVal.ToString();
    }
}
