/*
 * Holds the game's tuning values in two sets. The c_ constants are the defaults. The static fields
 * are the live values: ObjectHandlerScript copies the defaults into them at Start and then changes
 * them during play, and the movers and scrollers read them.
 */
using UnityEngine;
public static class GameConstants
{
   public const float c_fGameSpeed = 15;
   public const float c_fGameMaximumSpeed = 50;
   public const float c_fGameSpeedVar = 2;
   public const float c_fObjectCreationTargetSpeed = 2;
   public const float c_fObjectCreationMiniSpeed = 0.05f;
   public const float c_fObstacleCreaionDecrementSpeed = 0.075f;
   public const float c_fBgMoveSpeed = 0.5f;
   public const float c_fBgSpeedVar = 0.005f;
   public const float c_fBgMaxMoveSpeed = 0.76f;
   public static int _iGameScore;
   public static string _sGameHighScore = "GameHighScore_Best";
   /// <summary>
   /// These starting values differ from the c_ defaults and are overwritten when
   /// ObjectHandlerScript starts.
   /// </summary>
   public static float _fGameSpeed = 10;
   public static float _fGameMaximumSpeed = 40;
   public static float _fGameSpeedVar = 5;
   public static float _fObjectCreationTargetSpeed = 1.5f;
   public static float _fObjectCreationMiniSpeed = 0.6f;
   public static float _fObstacleCreaionDecrementSpeed = 0.15f;
   public static float _fBgMoveSpeed = 0.3f;
   public static float _fBgSpeedVar = 0.08f;
   public static float _fBgMaxMoveSpeed = 0.76f;
}
