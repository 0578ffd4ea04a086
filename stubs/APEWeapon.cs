// Stand-in for the APEWeapon projectile launcher: SpawnBullet fires a bullet from the launcher along
// its facing, turned by a random spread and at a randomly varied speed; the bullet accelerates,
// moves each frame and is destroyed after its life.
using UnityEngine;

public class APEWeapon : MonoBehaviour {
	public float bulletSpeed;
	public float bulletSpeedDelta;
	public float horizontalSpread;
	public float verticalSpread;
	public float bulletLife;
	public Vector3 bulletAcceleration;
	public Vector3 bulletGlobalAcceleration;

	public void SpawnBullet() {
		Quaternion facing = transform.rotation * Quaternion.Euler(Random.Range(-verticalSpread, verticalSpread), Random.Range(-horizontalSpread, horizontalSpread), 0);
		GameObject bullet = new GameObject("Bullet");
		bullet.transform.position = transform.position;
		Bullet flight = bullet.AddComponent<Bullet>();
		flight.velocity = facing * Vector3.forward * (bulletSpeed + Random.Range(-bulletSpeedDelta, bulletSpeedDelta));
		flight.acceleration = facing * bulletAcceleration + bulletGlobalAcceleration;
		flight.life = bulletLife;
	}
}

public class Bullet : MonoBehaviour {
	public Vector3 velocity;
	public Vector3 acceleration;
	public float life;

	void Update() {
		velocity += acceleration * Time.deltaTime;
		transform.position += velocity * Time.deltaTime;
		life -= Time.deltaTime;
		if (life <= 0) Destroy(gameObject);
	}
}
