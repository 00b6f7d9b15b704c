/*
 * Exposes one static flag, IsRopeCreated, shared without needing an instance.
 */
using UnityEngine;

public class RopeManager {

	public static bool IsRopeCreated;

}
