/*
 * Spawns one randomly chosen coin or bonus prefab into the scene at a fixed interval until a spawn
 * cap is reached. Each time the interval passes, Update bumps _noOfitemByDefault, draws one of
 * eleven prefab cases, then draws one of three fixed positions, instantiates the prefab there
 * tilted 90 degrees about X and parents it under _parent. The time field is shared between the cap
 * check and the interval check, and the cap check runs first each frame. Only the third case reads
 * _levelManage._levelCount, switching to the 45 prefab from level 3 on.
 */
using UnityEngine;

public class CreateObjectAtDozer : MonoBehaviour
{
	public Transform _coinForIpad;
	
	/// <summary>
	/// Level time of the last spawn; once the cap is reached it is also pinned to the current time
	/// every frame, which stops spawning.
	/// </summary>
	float time;
	public float _timeInterval=5;
	
	public Transform _coinXp15;
	public Transform _coinXp30;
	public Transform _coinXp45;
	
	public Transform _coinBucket;
	public Transform _coinCloud;
	public Transform _coinWall;
	public Transform _coinBig;
	public Transform _coinShower;
	public Transform _coinShake;
	public Transform _coinStar;
	public Transform _coinGc;

	int m_randomCoinGenerate;
	/// <summary>
	/// Acts as the cap on _noOfitemByDefault: with the defaults of 3 here and a starting count of
	/// 0, prefabs spawn at roughly 5, 10 and 15 seconds and then stop.
	/// </summary>
	public int _noOfMaximumCoinType=3;

	private float m_timeAtStart;
	/// <summary>
	/// Counts spawns so far; a value set in the inspector lowers the number of spawns left before
	/// the cap, and a value already at or above the cap means nothing spawns.
	/// </summary>
	public int _noOfitemByDefault;
	
	public Transform _parent;
	
	/// <summary>
	/// The three candidate spawn points, used as world positions by Instantiate; the inner switch
	/// in every case picks one of them.
	/// </summary>
	Vector3 _creationPosition = new Vector3(0.036f,0.05f,0.05f);
	Vector3 _creationPosition2 = new Vector3(0.010f,0.05f,-0.03f);
	Vector3 _creationPosition3 = new Vector3(0.060f,0.05f,-0.01f);
	
	int random;
	/// <summary>
	/// Must be assigned whenever case 3 can be drawn, since its _levelCount is read there.
	/// </summary>
	public LevelManagement _levelManage;
	
	void Awake() 
{
	m_timeAtStart =Time.timeSinceLevelLoad;
}
	
	
	void Update()
	{
		
		
		// Pinning time to now every frame keeps the elapsed time below the interval, so no further
		// spawns happen while the count is at or above the cap; this check must stay ahead of the
		// interval test.
		if(_noOfitemByDefault>=_noOfMaximumCoinType)
		{
			time=Time.timeSinceLevelLoad;
		}
		
		
		// time starts at 0, so the first spawn comes once level time exceeds _timeInterval.
		if (Time.timeSinceLevelLoad - time >_timeInterval) 
		{
			_noOfitemByDefault++;
			// The integer Random.Range excludes its upper bound, so this yields 1 to 11, giving
			// each of the eleven cases below an equal chance.
			m_randomCoinGenerate=Random.Range(1,12);
			
			
	switch (m_randomCoinGenerate)
			{
				
				
			case 1:
				
				// Yields 1 to 3, choosing _creationPosition, _creationPosition2 or
				// _creationPosition3; every case uses the same draw-and-place pattern.
				int i=Random.Range(1,4);
				
				switch(i)
				    {
					case 1:
					// Euler(90,0,0) tilts the coin 90 degrees about X; assigning parent afterwards
					// keeps the world position given to Instantiate.
					Transform _materialCoinXp = Instantiate(_coinXp15,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXp.parent = _parent;
					break;
					
					case 2:
					Transform _materialCoinXp2 = Instantiate(_coinXp15,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXp2.parent = _parent;
					break;
					
					
					case 3:
					Transform _materialCoinXp3 = Instantiate(_coinXp15,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXp3.parent = _parent;
					break;
					}//Switch
				break;//case1
				
			case 2:
				
				int j=Random.Range(1,4);
				
				switch(j)
				    {
					case 1:
					Transform _materialCoinXpTwo = Instantiate(_coinXp30,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXpTwo.parent = _parent;
					break;
					
					case 2:
					Transform _materialCoinXp2Two = Instantiate(_coinXp30,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXp2Two.parent = _parent;
					break;
					
					
					case 3:
					Transform _materialCoinXp3Two = Instantiate(_coinXp30,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXp3Two.parent = _parent;
					break;
					}//Switch
				break;//case2
				
				
			case 3:
				
				int k=Random.Range(1,4);
				
				// Level-dependent choice: below level 3 the first two positions get _coinXp15 and
				// the third gets _coinXp30; at level 3 or higher all three get _coinXp45. For
				// example, _levelCount 2 with k = 3 spawns _coinXp30 at _creationPosition3.
				switch (k)
				{
					   case 1:
					if(_levelManage._levelCount<3)
					{
					Transform _materialCoinXpThree = Instantiate(_coinXp15,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXpThree.parent = _parent;
					}//iif
					else
				    {
					Transform _materialCoinXpThree45 = Instantiate(_coinXp45,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXpThree45.parent = _parent;
					}//else
					break;
					
					case 2:
					
					if(_levelManage._levelCount<3)
					{
					Transform _materialCoinXp2Three = Instantiate(_coinXp15,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXp2Three.parent = _parent;
					}//if
					else
				    {
					Transform _materialCoinXp2Three45 = Instantiate(_coinXp45,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXp2Three45.parent = _parent;
					}//else
					break;
					
					
					case 3:
					
					if(_levelManage._levelCount<3)
					{
					Transform _materialCoinXp3Three = Instantiate(_coinXp30,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXp3Three.parent = _parent;
					}//if
					else
				    {
					Transform _materialCoinXp3Three45 = Instantiate(_coinXp45,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
					_materialCoinXp3Three45.parent = _parent;
					}//else
					break;
					
					}//Switch
				break;//case3
				
			// Cases 4 to 11 each use a single prefab regardless of level.
			case 4:
				
				int l=Random.Range(1,4);
				
				switch (l)
				{
				case 1:
	   			Transform _materialCoinbucket = Instantiate(_coinBucket,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinbucket.parent = _parent;
				break;
					
				case 2:
				Transform _materialCoinbucket2 = Instantiate(_coinBucket,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinbucket2.parent = _parent;
				break;
					
				case 3:
				Transform _materialCoinbucket3 = Instantiate(_coinBucket,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinbucket3.parent = _parent;
				break;
				}//Switch
				break;//case4
				
				
			case 5:
				
				int m=Random.Range(1,4);
				
				switch (m)
				{
				case 1:
	   			Transform _materialCoinCloud = Instantiate(_coinCloud,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinCloud.parent = _parent;
				break;
					
				case 2:
				Transform _materialCoinCloud2 = Instantiate(_coinCloud,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinCloud2.parent = _parent;
				break;
					
				case 3:
				Transform _materialCoinCloud3 = Instantiate(_coinCloud,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinCloud3.parent = _parent;
				break;
				}//Switch
				break;//case5
				
				
			case 6:
				
				int n=Random.Range(1,4);
				
				switch (n)
				{
				case 1:
	   			Transform _materialCoinBig = Instantiate(_coinBig,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinBig.parent = _parent;
				break;
					
				case 2:
				Transform _materialCoinBig2 = Instantiate(_coinBig,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinBig2.parent = _parent;
				break;
					
				case 3:
				Transform _materialCoinBig3 = Instantiate(_coinBig,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinBig3.parent = _parent;
				break;
				}//Switch
				break;//case6
				
			case 7:
				
				int o=Random.Range(1,4);
				
				switch (o)
				{
				case 1:
	   			Transform _materialCoinShower = Instantiate(_coinShower,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinShower.parent = _parent;
				break;
					
				case 2:
				Transform _materialCoinShower2 = Instantiate(_coinShower,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinShower2.parent = _parent;
				break;
					
				case 3:
				Transform _materialCoinShower3 = Instantiate(_coinShower,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinShower3.parent = _parent;
				break;
				}//Switch
				break;//case7
				
				
			case 8:
				
				int p=Random.Range(1,4);
				
				switch (p)
				{
				case 1:
	   			Transform _materialCoinShake = Instantiate(_coinShake,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinShake.parent = _parent;
				break;
					
				case 2:
				Transform _materialCoinShake2 = Instantiate(_coinShake,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinShake2.parent = _parent;
				break;
					
				case 3:
				Transform _materialCoinShake3 = Instantiate(_coinShake,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinShake3.parent = _parent;
				break;
				}//Switch
				break;//case8
				
				
			case 9:
				
				int q=Random.Range(1,4);
				
				switch (q)
				{
				case 1:
	   			Transform _materialCoinStar = Instantiate(_coinStar,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinStar.parent = _parent;
				break;
					
				case 2:
				Transform _materialCoinStar2 = Instantiate(_coinStar,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinStar2.parent = _parent;
				break;
					
				case 3:
				Transform _materialCoinStar3 = Instantiate(_coinStar,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinStar3.parent = _parent;
				break;
				}//Switch
				break;//case9
				
			case 10:
				
				int r=Random.Range(1,4);
				
				switch (r)
				{
				case 1:
	   			Transform _materialCoinGc = Instantiate(_coinGc,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinGc.parent = _parent;
				break;
					
				case 2:
				Transform _materialCoinGc2 = Instantiate(_coinGc,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinGc2.parent = _parent;
				break;
					
				case 3:
				Transform _materialCoinGc3 = Instantiate(_coinGc,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinGc3.parent = _parent;
				break;
				}//Switch
				break;//case10
				
		// Case 11 is the top of the 1 to 11 range, so _coinWall has the same one-in-eleven chance
		// as the others.
		case 11:
				
				int s=Random.Range(1,4);
				
				switch (s)
				{
				case 1:
	   			Transform _materialCoinWall = Instantiate(_coinWall,_creationPosition,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinWall.parent = _parent;
				break;
					
				case 2:
				Transform _materialCoinWall2 = Instantiate(_coinWall,_creationPosition2,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinWall2.parent = _parent;
				break;
					
				case 3:
				Transform _materialCoinWall3 = Instantiate(_coinWall,_creationPosition3,Quaternion.Euler(90,0,0)) as Transform;
				_materialCoinWall3.parent = _parent;
				break;
				}//Switch
				break;//case11
				
			}//switch main
			
			// Restarting the interval from this frame drops any frame overshoot instead of
			// carrying it to the next spawn; once the cap is reached, the check at the top of
			// Update takes over the timer from the next frame.
			time = Time.timeSinceLevelLoad;
		}
	}
}
