/*
 * Empty base class that CarPaintInfo, PayInfo and PropInfo derive from.
 */
using UnityEngine;

public class MetaInfo {
}
