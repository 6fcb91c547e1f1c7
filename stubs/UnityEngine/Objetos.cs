// Stand-in for the Unity engine (UnityEngine): objects, components and the transform hierarchy,
// only the members the game's scripts call, behaving as the scripts expect of Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destruido;
        string nome;

        public virtual string name { get => nome; set => nome = value; }

        // Like Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNulo = a is null || a.destruido, bNulo = b is null || b.destruido;
            if (aNulo || bNulo) return aNulo && bNulo;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object outro) => outro is Object o ? this == o : outro is null && destruido;
        public override int GetHashCode() => base.GetHashCode();

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (!(obj is null)) Host.aDestruir.Add(obj);
        }

        /// <summary>
        /// Instantiate here copies components with MemberwiseClone, runs no Awake or OnEnable, and
        /// adds "(Clone)" to every copied descendant. Unity runs Awake and OnEnable on the copies,
        /// remaps references inside the copied hierarchy, and suffixes only the root.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent) => original.Clonar(parent);

        internal Object CopiaRasa() => (Object)MemberwiseClone();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        bool ativo = true;

        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here; in Unity only UI objects have one, and
            // others get a plain Transform.
            transform = new RectTransform();
            transform.gameObject = this;
            componentes.Add(transform);
            Host.objetos.Add(this);
        }

        public bool activeSelf => ativo;
        public bool activeInHierarchy => ativo && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool valor)
        {
            if (ativo == valor) return;
            var antes = Comportamentos().Where(b => b.isActiveAndEnabled).ToList();
            ativo = valor;
            foreach (var b in Comportamentos())
            {
                bool agora = b.isActiveAndEnabled;
                if (agora && !antes.Contains(b)) Host.Chamar(b, "OnEnable");
                else if (!agora && antes.Contains(b)) Host.Chamar(b, "OnDisable");
            }
        }

        // The behaviours of this object and all its descendants.
        internal IEnumerable<Behaviour> Comportamentos()
        {
            foreach (var c in componentes.OfType<Behaviour>().ToList()) yield return c;
            foreach (var filho in transform.filhos.ToList())
                foreach (var b in filho.gameObject.Comportamentos()) yield return b;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            componentes.Add(c);
            if (c is Behaviour b && b.isActiveAndEnabled) Host.Chamar(b, "OnEnable");
            return c;
        }

        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

        // Self first, then the children depth first; inactive objects are skipped.
        public T[] GetComponentsInChildren<T>()
        {
            var lista = new List<T>();
            Juntar(lista);
            return lista.ToArray();
        }

        void Juntar<T>(List<T> lista)
        {
            if (!activeInHierarchy) return;
            lista.AddRange(componentes.OfType<T>());
            foreach (var filho in transform.filhos) filho.gameObject.Juntar(lista);
        }

        /// <summary>
        /// A tag that is not defined gives null here; Unity throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Host.objetos.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        // Calls the method of that name, private or not, on each of the object's behaviours.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var b in componentes.OfType<MonoBehaviour>().ToList())
                Host.Chamar(b, methodName, value);
        }

        internal GameObject Clonar(Transform pai)
        {
            var copia = new GameObject(name + "(Clone)") { tag = tag, ativo = ativo };
            copia.transform.localPosition = transform.localPosition;
            copia.transform.localScale = transform.localScale;
            copia.transform.localEulerAngles = transform.localEulerAngles;
            if (transform is RectTransform r) ((RectTransform)copia.transform).sizeDelta = r.sizeDelta;
            copia.transform.parent = pai;
            foreach (var c in componentes.Where(c => !(c is Transform)))
            {
                var novo = (Component)c.CopiaRasa();
                novo.gameObject = copia;
                copia.componentes.Add(novo);
            }
            foreach (var filho in transform.filhos.ToList()) filho.gameObject.Clonar(copia.transform);
            return copia;
        }

        internal void Destruir()
        {
            if (destruido) return;
            foreach (var b in Comportamentos().Where(b => b.isActiveAndEnabled).ToList()) Host.Chamar(b, "OnDisable");
            foreach (var filho in transform.filhos.ToList()) filho.gameObject.Destruir();
            transform.parent = null;
            foreach (var c in componentes) c.destruido = true;
            destruido = true;
            Host.objetos.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        bool ligado = true;

        public bool enabled
        {
            get => ligado;
            set
            {
                if (ligado == value) return;
                bool antes = isActiveAndEnabled;
                ligado = value;
                if (isActiveAndEnabled != antes) Host.Chamar(this, value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled => ligado && !(gameObject is null) && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool iniciado;

        // Runs to the first yield now; the host resumes it after each frame's Update.
        public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
        {
            // Starts even on an inactive object; Unity refuses to start a coroutine there.
            if (routine.MoveNext()) Host.corrotinas.Add((this, routine));
            return new Coroutine();
        }
    }

    public class Transform : Component
    {
        Transform pai;
        internal readonly List<Transform> filhos = new List<Transform>();

        // Offset from the parent; rotation and scale of the parents are not applied.
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;

        public Vector3 position
        {
            get => pai is null ? localPosition : pai.position + localPosition;
            set => localPosition = pai is null ? value : value - pai.position;
        }

        public Transform parent
        {
            get => pai;
            // Keeps localPosition, so the world position shifts with the new parent; Unity's
            // parent setter keeps the world position.
            set
            {
                pai?.filhos.Remove(this);
                pai = value;
                pai?.filhos.Add(this);
            }
        }

        public int childCount => filhos.Count;
        public Transform GetChild(int index) => filhos[index];
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        /// <summary>
        /// Always at 0,0 and sized by sizeDelta; in Unity the position follows the pivot and the
        /// size also follows the anchors.
        /// </summary>
        public Rect rect => new Rect(0, 0, sizeDelta.x, sizeDelta.y);
    }
}
