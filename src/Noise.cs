/*
 * Gives a smooth value near -1 to 1 on each Update by walking a random point diagonally through
 * Perlin noise.
 */
using UnityEngine;

class Noise
{
	private Vector2 seed;
	private float speed;

	public Noise(float speed)
	{
		seed = new Vector2(Random.value, Random.value);
		this.speed = speed;
	}

	public float Update()
	{
		seed += Vector2.one * speed * Time.deltaTime;
		return Mathf.PerlinNoise(seed.x, seed.y) * 2.0f - 1.0f;
	}
}
