/*
 * Runs one sniper enemy. Init is called from both Start and OnSpawned; it refills health and sends
 * the sniper along a named iTween path. Update counts the death in Stuff once, either from a
 * headshot or from hit points at zero or below. despawn_enemy then frees the sniper's path slot
 * and enemy count in the shared SniperSpawner_script, pays out XP and money, and destroys the
 * object two seconds later.
 */
using UnityEngine;

[System.Serializable]
public class sniper_control : MonoBehaviour
{
	public SniperSpawner_script sniper_spawner;
	public EnemyDamageReceiver Health;
	public bool headshot;
	public bool is_dead;
	public float hitpoints_max;
	public float xp_earn;
	public float money_earn;
	public string path_name;
	public int path_ID;

	public virtual void OnSpawned()
	{
		Init();
	}

	public virtual void Start()
	{
		Init();
	}

	public virtual void Awake()
	{
		Health = this.transform.GetComponent(typeof(EnemyDamageReceiver)) as EnemyDamageReceiver;
		sniper_spawner = GameObject.Find("_SuperSpawner").GetComponent(typeof(SniperSpawner_script)) as SniperSpawner_script;
	}

	public virtual void Init()
	{
		iTween.Init(this.gameObject);
		this.collider.enabled = true;
		is_dead = false;
		headshot = false;
		Health.hitPoints = hitpoints_max;
		// The move takes 2.5 s after a 1 s delay and faces along the path. SniperInPosition is
		// sent when the move ends.
		iTween.MoveTo(this.gameObject, iTween.Hash("path", iTweenPath.GetPath(path_name), "time", 2.5f, "delay", 1, "orienttopath", true, "lookahead", 0.05f, "easetype", iTween.EaseType.linear, "oncomplete", "SniperInPosition"));
	}

	public virtual void Update()
	{
		// A headshot takes this branch even if hit points remain. is_dead stops either branch from
		// counting twice.
		if (headshot && !is_dead)
		{
			is_dead = true;
			this.collider.enabled = false;
			Stuff.level_headshots++;
			Stuff.level_kills++;
			Stuff.level_sniper_kills++;
			despawn_enemy();
		}
		else if (!(Health.hitPoints > 0) && !headshot && !is_dead)
		{
			is_dead = true;
			this.collider.enabled = false;
			Stuff.level_kills++;
			Stuff.level_sniper_kills++;
			despawn_enemy();
		}
	}

	public virtual void despawn_enemy()
	{
		sniper_spawner.path_occupied[path_ID] = false;
		sniper_spawner.enemy_amount = sniper_spawner.enemy_amount - 1;
		// Sums are truncated to int: 10 XP plus an xp_earn of 2.7 gives 12.
		Stuff.level_xp = (int)(Stuff.level_xp + xp_earn);
		Stuff.level_money_earned = (int)(Stuff.level_money_earned + money_earn);
		GameObject.Destroy(this.gameObject, 2);
	}

	public virtual void SniperInPosition()
	{
		Stuff.sniper_on_roof = true;
	}

	public virtual void Main()
	{
	}
}
