/*
 * Declares enums for model type, device type and hand side.
 */
using UnityEngine;

public enum ModelType
{
	Graphics,
	Physics
}
public enum LeapDeviceType
{
	Invalid,
	Peripheral,
	Dragonfly
}
public enum Chirality
{
	Left,
	Right,
	Either
}
