/*
 * Spawns the shapes and drives them. Start subscribes to the game events, resets the live
 * GameConstants from their c_ defaults, and pre-spawns seven shapes. While updates are enabled,
 * Update adds up elapsed time and spawns a shape each time it reaches _fObjectCreationTargetSpeed.
 * Every third spawn raises the game speed toward its maximum and shortens the spawn interval. It
 * then walks the list, destroying flagged shapes and moving the rest through ObjectUpdate. Both
 * spawning and movement stop while the flag is cleared.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectHandlerScript : MonoBehaviour
{
   public GameObject[] _ShapesObject;
   public Transform[] _PointsToCreateObject;
   public GameObject _SparkParticle;
   public float m_fObstacleCreationSpeed = 0.5f;
   private bool _bIsUpdateAvaliable;
   private int _iTotalObjectsCreated;
   public EventControl mEventControl;   
   public float GameSpeed;
   private List<GameObject> _ObjList;
   
   void Start()
   {
      mEventControl._GameStart += GameStart;
      mEventControl._GameOver += OnGameOver;
      // The pause event is routed to OnGameOver, which clears the same flag that OnGamePause
      // would.
      mEventControl._GamePause += OnGameOver;                    
      mEventControl._GameResume += GameResume;
      
      //Default Constant Value
      GameConstants._fObjectCreationTargetSpeed = GameConstants.c_fObjectCreationTargetSpeed;
      GameConstants._fObjectCreationMiniSpeed = GameConstants.c_fObjectCreationMiniSpeed;
      GameConstants._fObstacleCreaionDecrementSpeed = GameConstants.c_fObstacleCreaionDecrementSpeed;
      GameConstants._fGameSpeed = GameConstants.c_fGameSpeed;
      GameConstants._fGameMaximumSpeed = GameConstants.c_fGameMaximumSpeed;
      GameConstants._fGameSpeedVar = GameConstants.c_fGameSpeedVar;
      GameConstants._fBgMoveSpeed = GameConstants.c_fBgMoveSpeed;
      GameConstants._fBgSpeedVar = GameConstants.c_fBgSpeedVar;
      GameConstants._fBgMaxMoveSpeed = GameConstants.c_fBgMaxMoveSpeed;

      // Starting the timer at 1.0 means that, with the default target of 2, the first timed spawn
      // comes 1 s after play starts.
      m_fObstacleCreationSpeed = 1.0f;
      // Pre-spawns use points 0, 1, 2 and so on, clamped to the last point, because the point
      // index follows the running count.
      for (int i = 0; i < 7; i++)
      {
         createShapesObject();
      }
   }
   void Update()
   {
      if (!_bIsUpdateAvaliable)
      {
         return;
      }
      m_fObstacleCreationSpeed += Time.deltaTime;
      if (m_fObstacleCreationSpeed >= GameConstants._fObjectCreationTargetSpeed)
      {
         // The timer is reset to 0 rather than reduced by the target, so any overshoot is dropped.
         m_fObstacleCreationSpeed = 0;
         createShapesObject();
         
         // With the defaults (speed 15, step 2, max 50; interval 2, decrement 0.075), spawns 9,
         // 12, 15 and so on each raise the speed. The 18th raise gives 51, which is clamped to 50,
         // and that stops further raises. The interval ends at 2 - 18 × 0.075 = 0.65, so its
         // minimum of 0.05 is not reached.
         if ((_iTotalObjectsCreated % 3 == 0) && GameConstants._fGameSpeed < GameConstants._fGameMaximumSpeed)
         {
            GameConstants._fGameSpeed += GameConstants._fGameSpeedVar;
            if (GameConstants._fGameSpeed > GameConstants._fGameMaximumSpeed)
            {
               GameConstants._fGameSpeed = GameConstants._fGameMaximumSpeed;
            }
            GameSpeed = GameConstants._fGameSpeed;
            GameConstants._fObjectCreationTargetSpeed -= GameConstants._fObstacleCreaionDecrementSpeed;
            if (GameConstants._fObjectCreationTargetSpeed < GameConstants._fObjectCreationMiniSpeed)
            {
               GameConstants._fObjectCreationTargetSpeed = GameConstants._fObjectCreationMiniSpeed;
            }
         }
      }
      if (_ObjList == null)
      {
         return;
      }
      //Move All Objects
      MovingObjectScript mMovObjScript;
      // The loop runs backwards so that removing an item does not skip the next one.
      for (int i = _ObjList.Count - 1; i >= 0; i--)
      {
         GameObject selectedGameObject = _ObjList[i];
         mMovObjScript = selectedGameObject.GetComponent<MovingObjectScript>();
         if (mMovObjScript.m_bIsDestroy)
         {
            _ObjList.Remove(selectedGameObject);
            // DestroyImmediate removes the object at once, so it is gone before the next frame.
            Object.DestroyImmediate(selectedGameObject);
         }
         else
         {
            mMovObjScript.ObjectUpdate();
         }
      }
   }

   public void GameStart()
   {
      _bIsUpdateAvaliable = true;
   }
   public void OnGamePause()
   {
      _bIsUpdateAvaliable = false;
   }
   public void OnGameOver()
   {
      _bIsUpdateAvaliable = false;
   }

   public void GameResume()
   {
      _bIsUpdateAvaliable = true;
   }

   void createShapesObject()
   {
      int iPointId = 0;

      if (_ObjList != null)
      {
         // After the first spawn, the point index is the count so far clamped to the last point,
         // so later spawns all use the last point.
         iPointId = Mathf.Min(_iTotalObjectsCreated, _PointsToCreateObject.Length - 1);
      }

      Vector3 pos = _PointsToCreateObject[iPointId].position;

      if (_ObjList == null)
      {
         _ObjList = new List<GameObject>();
      }
      int iobjId = Random.Range(0, _ShapesObject.Length);
      _iTotalObjectsCreated++;
      GameObject obj = _ShapesObject[iobjId];
      // Only z comes from the spawn point; x is fixed at 0 and y is the prefab's height plus 0.4.
      pos = new Vector3(0, obj.transform.position.y + 0.4f, pos.z);
      var instantiatedGameObject = Instantiate(obj, pos, _ShapesObject[iobjId].transform.rotation) as GameObject;
      _ObjList.Add(instantiatedGameObject);
      // The clone's collider, renderer and active state are switched on whatever the prefab's
      // settings are, and the clone is parented under this handler.
      instantiatedGameObject.GetComponent<BoxCollider>().enabled = true;
      instantiatedGameObject.GetComponent<MeshRenderer>().enabled = true;
      instantiatedGameObject.transform.parent = transform;
      instantiatedGameObject.SetActive(true);
   }
}
