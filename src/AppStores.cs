/*
 * Names seven app store targets as a serializable enum, with fixed values zero to six.
 */
using System;

[Serializable]
public enum AppStores
{
	google = 0,
	amazon = 1,
	ios = 2,
	slideme = 3,
	opera = 4,
	samsung = 5,
	mobango = 6
}
