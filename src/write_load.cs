/*
 * Keeps per-grid-size progress and high-score lists in static string arrays read from
 * save_info.xml under the persistent data path. Start writes that file with empty elements when it
 * is absent and then reads it back. Each element's comma-separated text is split into the matching
 * array slot by slot. Start also clears click_icon.kt_help.
 */
using UnityEngine;
using System;
using System.IO;
using System.Xml;

public class write_load : MonoBehaviour {
	/// <summary>
	/// Fixed at 200 slots, and the loader writes index by index, so more than 200 comma-separated
	/// values throws IndexOutOfRangeException.
	/// </summary>
	public static string[] scene_5x5=new string[200];
	public static string[] scene_5x6=new string[200];
	public static string[] scene_6x6=new string[200];
	public static string[] scene_7x7=new string[200];
	
	/// <summary>
	/// Ten slots per grid size, so an eleventh comma-separated score in the file makes load_file
	/// throw.
	/// </summary>
	public static string[] high_scores_scene_5x5=new string[10];
	public static string[] high_scores_scene_5x6=new string[10];
	public static string[] high_scores_scene_6x6=new string[10];
	public static string[] high_scores_scene_7x7=new string[10];
	
	// Use this for initialization
	void Start () {
		
		click_icon.kt_help=false;
		string sFileName =  Application.persistentDataPath+ "/save_info.xml";
		// The second check runs after write_file, so a first launch writes the empty template and
		// loads it in the same Start.
		if (!File.Exists(sFileName)) {
			write_file ();
		}
		if (File.Exists (sFileName)) {
			load_file ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void write_file()
	{
		string sFileName =  Application.persistentDataPath+ "/save_info.xml";
		// Written to memory first and reparsed by XmlDocument before saving, so the file holds an
		// indented document with one info root and eight empty child elements.
		StringWriter stw = new StringWriter();
		XmlTextWriter xtx = new XmlTextWriter(stw);
		xtx.Formatting = Formatting.Indented;
		xtx.WriteStartDocument();
		xtx.WriteStartElement("info");
		
		xtx.WriteElementString("scene_5x5", string.Empty);
		
		xtx.WriteElementString("scene_5x6", string.Empty);
		
		xtx.WriteElementString("scene_6x6", string.Empty);
		
		xtx.WriteElementString("scene_7x7", string.Empty);

		
		
		
		xtx.WriteElementString("high_scores_scene_5x5", string.Empty);
		
		xtx.WriteElementString("high_scores_scene_5x6", string.Empty);
		
		xtx.WriteElementString("high_scores_scene_6x6", string.Empty);
		
		xtx.WriteElementString("high_scores_scene_7x7", string.Empty);
		
		xtx.WriteEndElement();
		xtx.WriteEndDocument();
		XmlDocument xd = new XmlDocument();
		xd.LoadXml(stw.ToString());
		xd.Save(sFileName);
	}
	
	void load_file()
	{
		string sFileName =  Application.persistentDataPath+ "/save_info.xml";
		
		XmlDocument xm = new XmlDocument();
		// With a null resolver, loading does not fetch external entities or DTDs.
		xm.XmlResolver = null;
		if (File.Exists (sFileName)) {
			xm.Load (sFileName);
			
		}
		XmlNodeList xnl = xm.GetElementsByTagName ("info");
		foreach (XmlNode xn in xnl) {
			// Indexing by child name yields null for a missing element, so all eight elements must
			// exist or InnerText throws.
			string scene_5x5=xn["scene_5x5"].InnerText;
			string scene_5x6=xn["scene_5x6"].InnerText;
			string scene_6x6=xn["scene_6x6"].InnerText;
			string scene_7x7=xn["scene_7x7"].InnerText;

			
			string high_scores_scene_5x5=xn["high_scores_scene_5x5"].InnerText;
			string high_scores_scene_5x6=xn["high_scores_scene_5x6"].InnerText;
			string high_scores_scene_6x6=xn["high_scores_scene_6x6"].InnerText;
			string high_scores_scene_7x7=xn["high_scores_scene_7x7"].InnerText;

			
			
			
			// An empty element splits into one empty string in slot 0, while "3,5,7" fills slots 0
			// to 2 and leaves later slots as they were.
			string[] scene_5x5_tesss = scene_5x5.Split(","[0]);
			for (int i = 0; i < scene_5x5_tesss.Length; i++) {
				write_load.scene_5x5[i]=scene_5x5_tesss[i];
			}
			string[] scene_5x6_tesss = scene_5x6.Split(","[0]);
			for (int i = 0; i < scene_5x6_tesss.Length; i++) {
				write_load.scene_5x6[i]=scene_5x6_tesss[i];
			}
			string[] scene_6x6_tesss = scene_6x6.Split(","[0]);
			for (int i = 0; i < scene_6x6_tesss.Length; i++) {
				write_load.scene_6x6[i]=scene_6x6_tesss[i];
			}
			string[] scene_7x7_tesss = scene_7x7.Split(","[0]);
			for (int i = 0; i < scene_7x7_tesss.Length; i++) {
				write_load.scene_7x7[i]=scene_7x7_tesss[i];
			}

			
			
			
			
			string[] high_scores_scene_5x5_tesss = high_scores_scene_5x5.Split(","[0]);
			for (int i = 0; i < high_scores_scene_5x5_tesss.Length; i++) {
				write_load.high_scores_scene_5x5[i]=high_scores_scene_5x5_tesss[i];
			}
			string[] high_scores_scene_5x6_tesss = high_scores_scene_5x6.Split(","[0]);
			for (int i = 0; i < high_scores_scene_5x6_tesss.Length; i++) {
				write_load.high_scores_scene_5x6[i]=high_scores_scene_5x6_tesss[i];
			}
			string[] high_scores_scene_6x6_tesss = high_scores_scene_6x6.Split(","[0]);
			for (int i = 0; i < high_scores_scene_6x6_tesss.Length; i++) {
				write_load.high_scores_scene_6x6[i]=high_scores_scene_6x6_tesss[i];
			}
			string[] high_scores_scene_7x7_tesss = high_scores_scene_7x7.Split(","[0]);
			for (int i = 0; i < high_scores_scene_7x7_tesss.Length; i++) {
				write_load.high_scores_scene_7x7[i]=high_scores_scene_7x7_tesss[i];
			}			





		}
		
		
	}
}
