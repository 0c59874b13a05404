/*
 * Holds string constants used as keys. MapClick stores each map's JSON values under eight of them,
 * in the order of its arrConstan array.
 */
using UnityEngine;

public class Constan : MonoBehaviour {


	/// <summary>
	/// The first two values of each map row are stored under TENLV and MOCDIEM.
	/// </summary>
	public static string TENLV="TENLV";
	public static string MOCDIEM="MOCDIEM";


	/// <summary>
	/// LETHANG is not in MapClick's key list, while LECONG is its third key.
	/// </summary>
	public static string LETHANG="LETHANG";
	public static string LECONG="LECONG";
	public static string BINHXANG="BINHXANG";
	public static string SOOTO="SOOTO";
	public static string OTOCONTHUONG="OTOCONTHUONG";
	public static string OTOCONRETRAI="OTOCONRETRAI";
	public static string OTOCONREPHAI="OTOCONREPHAI";
	public static string OTOCONRE2BEN="OTOCONRE2BEN";
	public static string OTOCONTAMDUNG="OTOCONTAMDUNG";
	public static string XETAITHUONG="XETAITHUONG";
	public static string XETAIRETRAI="XETAIRETRAI";
	public static string XETAIREPHAI="XETAIREPHAI";
	public static string XETAIRE2BEN="XETAIRE2BEN";
	public static string XETAITAMDUNG="XETAITAMDUNG";
	public static string XECUUTHUONG="XECUUTHUONG";
	public static string OGA="OGA";

	// Use this for initialization
	void Start () {
	
	}
	

	// Update is called once per frame
	void Update () {
	}
}
