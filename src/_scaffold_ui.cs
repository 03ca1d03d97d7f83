// Temporary declarations until the real classes are written; delete each line as its class lands.
using UnityEngine;
public abstract class AbstractController : MonoBehaviour { public virtual void Update(){} public virtual void Back(GameObject b){} }
public abstract class AbstractView : MonoBehaviour {}
public abstract class AbstractWidget : MonoBehaviour { public virtual void Start(){} public virtual void Show(){} public virtual void Hide(){} public virtual void Disabled(){} public virtual void Enabled(){} public virtual void OutView(){} public virtual void InView(){} }
public class BooleanEnum { public const int TRUE=1, FALSE=0; }
public class DialogCommonController : AbstractController {}
public class DialogInputController : AbstractController {}
