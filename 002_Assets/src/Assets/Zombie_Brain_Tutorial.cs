using UnityEngine;

// A tutorial zombie's state on its prefab root, as its attack reads it (its AI is not in this code). It dies as a zombie
// does; the tutorial sends its four zombies in turn, so the kill count tells which one died.
[System.Serializable]
public class Zombie_Brain_Tutorial : Zombie_Brain
{
	public override void Die()
	{
		base.Die();
		switch (zombie_count.level_kills)
		{
			case 1:
				zombie_count.Tutorial_1stzombie_dead = true;
				break;
			case 2:
				zombie_count.Tutorial_3rdZombieA_dead = true;
				break;
			case 3:
				zombie_count.Tutorial_3rdZombieB_dead = true;
				break;
			case 4:
				zombie_count.Tutorial_4thzombie_dead = true;
				break;
		}
	}
}
