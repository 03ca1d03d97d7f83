// Temporary declarations until the real classes are written; delete each line as its class lands.
using UnityEngine;
public class EquipInfo {}
