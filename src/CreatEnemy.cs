/*
 * At Awake, spawns one enemy prefab from Resources, chosen by m_ObjType, at this object's position
 * and rotation, and parents it to this object.
 */
using UnityEngine;

public class CreatEnemy : MonoBehaviour {
		public e_ObjType m_ObjType;
		public enum e_ObjType
		{
			Soldier,
			Tanker,
			RocketLauncher,
			Drone,
			Robot,
			AttackDino
		}

		GameObject _obj;

		void Awake()
		{
			if(m_ObjType == e_ObjType.Soldier)
			{
				_obj = Instantiate(Resources.Load("Soldier"),transform.position,transform.rotation) as GameObject;
				// Parenting after spawning keeps the world pose while the enemy then follows the
				// spawner's transform.
				_obj.transform.SetParent(transform);
			}
			if(m_ObjType == e_ObjType.Tanker)
			{
				_obj = Instantiate(Resources.Load("Tanker"),transform.position,transform.rotation) as GameObject;
				_obj.transform.SetParent(transform);
			}
			if(m_ObjType == e_ObjType.RocketLauncher)
			{
				_obj = Instantiate(Resources.Load("Jeep Launcher"),transform.position,transform.rotation) as GameObject;
				_obj.transform.SetParent(transform);
			}
			if(m_ObjType == e_ObjType.Drone)
			{
				_obj = Instantiate(Resources.Load("Drone"),transform.position,transform.rotation) as GameObject;
				_obj.transform.SetParent(transform);
			}
			if(m_ObjType == e_ObjType.Robot)
			{
				// Integer Random.Range excludes the maximum, so the prefab loaded is one of
				// Robot_1 to Robot_6.
				int _rand = Random.Range(1,7);
				Debug.Log ("---- Rand Robot :::: " + _rand);
				_obj = Instantiate(Resources.Load("Robot_"+_rand),transform.position,transform.rotation) as GameObject;
				_obj.transform.SetParent(transform);
			}
			if(m_ObjType == e_ObjType.AttackDino)
			{
				_obj = Instantiate(Resources.Load("AttackDino"),transform.position,transform.rotation) as GameObject;
				_obj.transform.SetParent(transform);
			}
		}
}
