// Stand-in for the weapon package's controller (not served by any registry): launching a weapon only
// puts a copy of its projectile prefab at this object; nothing flies or does damage.
using UnityEngine;

public class WeaponController : MonoBehaviour
{
	public int CurrentWeapon;
	/// <summary>Projectile prefab of each weapon, by index.</summary>
	public GameObject[] Projectiles;

	public void LaunchWeapon()
	{
		Instantiate(Projectiles[CurrentWeapon], transform.position, transform.rotation);
	}
}
