/*
 * Holds the tuning values and per-race state for an enemy car: wheel transforms, speed, reverse
 * and steering limits, drag and drift, key names, checkpoint and lap progress, and nitro values.
 */
using UnityEngine;

[System.Serializable]
public class EnemyRacer : MonoBehaviour {

    public Transform CarObject;
    public Transform[] FrontWheels;
    public UnityScript.Lang.Array FrontWheelsRotation = new UnityScript.Lang.Array();
    public Transform[] BackWheels;
    public float MaxSpeed = 8;
    public float MaxReverse = -3;
    public float SpeedAcceleration = 0.01f;
    private float Speed;
    public float MaxRotateSpeed = 30;
    private float RotateSpeed;
    public float Drag = 0.095f;
    public float MaxDrift = 20;
    private float Drift;
    public Color CarColor;
    public string LeftButton = "a";
    public string RightButton = "d";
    public string UpButton = "w";
    public string DownButton = "s";
    /// <summary>
    /// Only LoseControl gets the initializer here, so StartRace begins false and LoseControl begins
    /// true.
    /// </summary>
    private bool StartRace,LoseControl = true;
    private bool FinishRace;
    private string FinishRank = "";
    private bool Drifting;
    private int NextCheckPoint = 1;
    private int Laps;
    private bool NearFinishLine;
	private GameObject GameController;
	private bool NitroOn;
	private float NitroTime;
	private float NitroSpeed;
	private float NitroAcceleration;
	/// <summary>
	/// EnemyAccelerate starts at 1 while EnemyRotate keeps its default of 0.
	/// </summary>
	private int EnemyAccelerate = 1;
	private int EnemyRotate;
	private int RoadLayer = 512;

}
