/*
 * Drives pointer input for one cell of a grid: pressing a cell that has a sprite makes it the
 * shared start, walks outward from it in eight directions and spawns eight guide objects, and
 * releasing or clicking over a matching cell along one of those lines takes every cell from start
 * to finish out of the grid. All instances share the static start and finish references and the
 * per-direction lists, so the cells cooperate through that state and not through references to
 * each other. chay fills the lists through the xet_hang_* walks, each list holding the start at
 * index 0 and then cells in walking order. check_sprite reads those lists while the pointer hovers
 * to light the path, CalculateAngle reads them to move the chosen cells onto a spawned keo object,
 * and xoa_chidan clears highlights and guides afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


public class click_cuc : MonoBehaviour
{
		/// <summary>
		/// Prefabs for the guides: chay spawns four copies of each at the start cell, rotated 0,
		/// 90, 180 and 270 degrees.
		/// </summary>
		public GameObject huongdan_cheo,huongdan_hangcot;
		/// <summary>
		/// Running rotation for the next guide copy; OnMouseDown resets both to 0 before chay adds
		/// 90 per copy.
		/// </summary>
		public int goc_chidan, goc_chidancheo;
		/// <summary>
		/// When true, the next accepted press on a cell with a sprite selects a start; OnMouseDown
		/// sets it false for cells inside the current lines or for the start itself, so that press
		/// selects a finish instead.
		/// </summary>
		public static bool kt_click=true;
		/// <summary>
		/// Prefab spawned once per finished selection; its collider_keo component receives the
		/// copied cells.
		/// </summary>
		public GameObject keo;
		/// <summary>
		/// Only reset to 0 in Start.
		/// </summary>
		public static int gocdo;
		/// <summary>
		/// Sprite written onto the matching cell under the "chi_cat" object for each cell that is
		/// taken out.
		/// </summary>
		public Sprite chi_cat;
		/// <summary>
		/// Shared across all instances; null means no selection is in progress.
		/// </summary>
		public static GameObject cuc_start;
		public static GameObject cuc_finish;
		/// <summary>
		/// Prefab copied once for each cell on the chosen path, so the copy can carry that cell's
		/// sprite after the original is blanked.
		/// </summary>
		public GameObject prf_cuc;
		/// <summary>
		/// Per-instance flag: true while the pointer is over this non-start cell during a press,
		/// false after OnMouseExit; Update only lets this instance finish a selection when it is
		/// set.
		/// </summary>
		public bool click;
		/// <summary>
		/// True while the hovered cell lies on a valid line from the start; Update and chay also
		/// read it to decide whether to complete or clear the selection.
		/// </summary>
		public static bool kt_enable;
		/// <summary>
		/// The four spawned guides per family, in the order chay creates them; chamtre picks one by
		/// index.
		/// </summary>
		public static List<GameObject> list_chidan_hangcot = new List<GameObject>();
		public static List<GameObject> list_chidan_cheo = new List<GameObject>();
	
		/// <summary>
		/// One list per direction, each starting with cuc_start at index 0 and then the cells the
		/// matching xet_hang_* walk accepted, nearest first.
		/// </summary>
		public static List<GameObject> list_xet_hang_phai = new List<GameObject>();
		public static List<GameObject> list_xet_hang_tren = new List<GameObject>();
		public static List<GameObject> list_xet_hang_trai = new List<GameObject>();
		public static List<GameObject> list_xet_hang_duoi = new List<GameObject>();
		public static List<GameObject> list_xet_hang_cheo_phaiduoi = new List<GameObject>();
		public static List<GameObject> list_xet_hang_cheo_phaitren = new List<GameObject>();
		public static List<GameObject> list_xet_hang_cheo_traitren = new List<GameObject>();
	    public static List<GameObject> list_xet_hang_cheo_traiduoi = new List<GameObject>();
		/// <summary>
		/// Every cell accepted by any of the eight walks, without the start; used to hide
		/// highlights and to tell OnMouseDown that a press is a finish.
		/// </summary>
		public static List<GameObject> list_enable = new List<GameObject>();
		/// <summary>
		/// Set true on every press and false when Update turns a release into a finish, so
		/// OnMouseOver only reacts while a press is active.
		/// </summary>
		public static bool kiemtra_click;
	    /// <summary>
	    /// Chooses which sound chay plays when a start is selected; it is consumed (reset) there.
	    /// </summary>
	    public static bool wrong_point;

		/// <summary>
		/// Static fields outlive a scene, so each instance clears the shared lists and references
		/// here to begin with no selection.
		/// </summary>
		void Start ()
		{
				gocdo = 0;
                kt_click = true;
				list_chidan_cheo.Clear ();
				list_chidan_hangcot.Clear ();
				list_xet_hang_phai.Clear ();
				list_xet_hang_tren.Clear ();
				list_xet_hang_trai.Clear ();
				list_xet_hang_duoi.Clear ();
				list_xet_hang_cheo_phaiduoi.Clear ();
				list_xet_hang_cheo_phaitren.Clear ();
				list_xet_hang_cheo_traitren.Clear ();
				list_xet_hang_cheo_traiduoi.Clear ();
				list_enable.Clear ();
				cuc_start = null;
				cuc_finish = null;
				kt_click = true;
				kt_enable = true;
                
        }


		/// <summary>
		/// Each instance runs this every frame, so a release is handled by whichever cell has click
		/// set, and each instance may schedule its own xoa_chidan.
		/// </summary>
		void Update ()
		{
				if (Input.GetMouseButtonUp (0)) {
						// A release counts as choosing this cell only when a start exists, this
						// cell is not it, it still has a sprite, the pointer is over it and the
						// hover check found it on a valid line.
						if (cuc_start != null) { 
								if (cuc_start.name != name) {
										if (gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
												if (click == true) {
														if (kt_enable == true) {
																// Cleared first so OnMouseOver stops redrawing
																// highlights after the release.
																kiemtra_click = false;

																// Calls the press handler directly so a
																// drag-and-release goes through the same path as a
																// click; the cell is in list_enable, so OnMouseDown
																// sets kt_click false and chay treats it as the
																// finish.
																OnMouseDown ();
														}
												}
										}
								}
						}

                        
						// A release while no valid line is hovered clears the selection after a
						// short delay.
						if (kt_enable == false)
						    Invoke ("xoa_chidan", 0.2f);
						
				}
				// Checked after the release branch, so a press and release in the same frame still
				// leave kiemtra_click true.
				if (Input.GetMouseButtonDown (0)) {
						kiemtra_click = true;
				}
		}

		/// <summary>
		/// Invoked with a delay from OnMouseExit; hides the highlight child of every line cell
		/// except the start, and does nothing when there is no start.
		/// </summary>
		void tat_vongtron ()
		{
				foreach (GameObject x in list_enable) {
						if (cuc_start != null) {
								if (x.name != cuc_start.name) {
										x.transform.GetChild (0).gameObject.SetActive (false);
								}
						}
				}
		}

		/// <summary>
		/// Leaving the cell drops its claim on the release and fades the line highlights 0.2
		/// seconds later.
		/// </summary>
		void OnMouseExit ()
		{
				click = false;
				Invoke ("tat_vongtron", 0.2f);
		}

		/// <summary>
		/// Runs each frame the pointer is over this cell's collider.
		/// </summary>
		void OnMouseOver ()
		{
				// Hover only counts with an enabled collider and while a press begun with the
				// mouse button is still active.
				if (gameObject.GetComponent<Collider2D> ().enabled) {
						if (kiemtra_click == true) {
								if (cuc_start != null) {
										if (cuc_start.name != name) {
												// Marks this cell as the release target before
												// checking whether it lies on a valid line from the
												// start.
												click = true;
												
												check_sprite (cuc_start, gameObject); 
										
										} else
										if (cuc_start.name == name) {
												// Hovering back over the start hides the highlights
												// on every line cell, leaving the start's own lit.
												foreach (GameObject x in list_enable) {
														if (x.name != cuc_start.name) {
																x.transform.GetChild (0).gameObject.SetActive (false);
														}
												}
										}
								}
						}
				}
		}

		/// <summary>
		/// Called with the start as a and the hovered cell as b; it lights the part of one
		/// direction list from the start up to b, or clears all line highlights when b is off every
		/// line.
		/// </summary>
		void check_sprite (GameObject a, GameObject b)
		{
				// Points from b to a, so the angle tells where b lies relative to the start;
				// CalculateAngle builds the same vector with its arguments in the other order.
				Vector3 theDif = a.transform.position - b.transform.position;
				// Atan2 gives degrees in the range -180 to 180; each branch below accepts a
				// 10-degree window around a multiple of 45. Example: b one unit left of a gives
				// theDif (1, 0) and 0 degrees, so the list built by xet_hang_trai is used.
				float eular = Mathf.Atan2 (theDif.y, theDif.x) * Mathf.Rad2Deg;
			
				// Sprites are compared by reference, and b must match the start, so empty cells on
				// a line are never targets themselves.
				if (a.GetComponent<SpriteRenderer> ().sprite == b.GetComponent<SpriteRenderer> ().sprite) {
						// Near 0 degrees b has the same y as the start and a smaller x.
						if (-5 < eular && eular < 5) {
								foreach (var i in list_xet_hang_trai) {
										if (b.name == i.name) {
												kt_enable = true;
												// Lights entries 1 up to b's index (index 0 is the
												// start) and skips empty cells. Example: with list
												// [start, c1, c2, c3] and b = c2, c1 and c2 are lit,
												// then the reverse loop hides c3 and stops at c2.
												var q1 = 0;
												do {
														if (list_xet_hang_trai [q1 + 1].gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
																list_xet_hang_trai [q1 + 1].transform.GetChild (0).gameObject.SetActive (true);
														}


														q1++;
												} while (list_xet_hang_trai [q1].name != name); 
												// Walks back from the end, hiding highlights past b,
												// so moving back toward the start shrinks the lit
												// path.
												var m = list_xet_hang_trai.Count - 1;
												if (m > 0) {
														while (list_xet_hang_trai [m].name != name) {
																list_xet_hang_trai [m].transform.GetChild (0).gameObject.SetActive (false);
																m--;
														}
												}
										}
								}
						} else if (40 < eular && eular < 50) {
								foreach (var x in list_xet_hang_cheo_traiduoi) {
										if (b.name == x.name) {
												kt_enable = true;
												var q1 = 0;
												do {
														if (list_xet_hang_cheo_traiduoi [q1 + 1].gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
																list_xet_hang_cheo_traiduoi [q1 + 1].transform.GetChild (0).gameObject.SetActive (true);
														}


														q1++;
												} while (list_xet_hang_cheo_traiduoi [q1].name != name); 
												var m = list_xet_hang_cheo_traiduoi.Count - 1;
												if (m > 0) {
														while (list_xet_hang_cheo_traiduoi [m].name != name) {
																list_xet_hang_cheo_traiduoi [m].transform.GetChild (0).gameObject.SetActive (false);
																m--;
														}
												}
										}
								}
						} else if (85 < eular && eular < 95) {
								foreach (var x in list_xet_hang_duoi) {
										if (b.name == x.name) {
												kt_enable = true;
												var q1 = 0;
												do {
														if (list_xet_hang_duoi [q1 + 1].gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
																list_xet_hang_duoi [q1 + 1].transform.GetChild (0).gameObject.SetActive (true);
														}


														q1++;
												} while (list_xet_hang_duoi [q1].name != name); 
												var m = list_xet_hang_duoi.Count - 1;
												if (m > 0) {
														while (list_xet_hang_duoi [m].name != name) {
																list_xet_hang_duoi [m].transform.GetChild (0).gameObject.SetActive (false);
																m--;
														}
												}
										}
								}
						} else if (130 < eular && eular < 140) {
								foreach (var x in list_xet_hang_cheo_phaiduoi) {
										if (b.name == x.name) {
												kt_enable = true;
												var q1 = 0;
												do {
														if (list_xet_hang_cheo_phaiduoi [q1 + 1].gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
																list_xet_hang_cheo_phaiduoi [q1 + 1].transform.GetChild (0).gameObject.SetActive (true);
														}


														q1++;
												} while (list_xet_hang_cheo_phaiduoi [q1].name != name); 
												var m = list_xet_hang_cheo_phaiduoi.Count - 1;
												if (m > 0) {
														while (list_xet_hang_cheo_phaiduoi [m].name != name) {
																list_xet_hang_cheo_phaiduoi [m].transform.GetChild (0).gameObject.SetActive (false);
																m--;
														}
												}
										}
								}
						} else if (175 < eular && eular < 185 || -185 < eular && eular < -175) {
								foreach (var x in list_xet_hang_phai) {
										if (b.name == x.name) {
												kt_enable = true;
												var q1 = 0;
												do {
														if (list_xet_hang_phai [q1 + 1].gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
																list_xet_hang_phai [q1 + 1].transform.GetChild (0).gameObject.SetActive (true);
														}


														q1++;
												} while (list_xet_hang_phai [q1].name != name); 
												var m = list_xet_hang_phai.Count - 1;
												if (m > 0) {
														while (list_xet_hang_phai [m].name != name) {
																list_xet_hang_phai [m].transform.GetChild (0).gameObject.SetActive (false);
																m--;
														}
												}
										}
								}
						} else if (-140 < eular && eular < -130) {
								foreach (var x in list_xet_hang_cheo_phaitren) {
										if (b.name == x.name) {
												kt_enable = true;
												var q1 = 0;
												do {
														if (list_xet_hang_cheo_phaitren [q1 + 1].gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
																list_xet_hang_cheo_phaitren [q1 + 1].transform.GetChild (0).gameObject.SetActive (true);
														}


														q1++;
												} while (list_xet_hang_cheo_phaitren [q1].name != name); 
												var m = list_xet_hang_cheo_phaitren.Count - 1;
												if (m > 0) {
														while (list_xet_hang_cheo_phaitren [m].name != name) {
																list_xet_hang_cheo_phaitren [m].transform.GetChild (0).gameObject.SetActive (false);
																m--;
														}
												}
										}
								}
						} else if (-95 < eular && eular < -85) {
								foreach (var x in list_xet_hang_tren) {
										if (b.name == x.name) {
												kt_enable = true;
												var q1 = 0;
												do {
														if (list_xet_hang_tren [q1 + 1].gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
																list_xet_hang_tren [q1 + 1].transform.GetChild (0).gameObject.SetActive (true);
														}
                                                        
														q1++;
												} while (list_xet_hang_tren [q1].name != name); 
												var m = list_xet_hang_tren.Count - 1;
												if (m > 0) {
														while (list_xet_hang_tren [m].name != name) {
																list_xet_hang_tren [m].transform.GetChild (0).gameObject.SetActive (false);
																m--;
														}
												}
										}
								}
						} else if (-50 < eular && eular < -40) {
								foreach (var x in list_xet_hang_cheo_traitren) {
										if (b.name == x.name) {
												kt_enable = true;
												var q1 = 0;
												do {
														if (list_xet_hang_cheo_traitren [q1 + 1].gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
																list_xet_hang_cheo_traitren [q1 + 1].transform.GetChild (0).gameObject.SetActive (true);
														}


														q1++;
												} while (list_xet_hang_cheo_traitren [q1].name != name); 
												var m = list_xet_hang_cheo_traitren.Count - 1;
												if (m > 0) {
														while (list_xet_hang_cheo_traitren [m].name != name) {
																list_xet_hang_cheo_traitren [m].transform.GetChild (0).gameObject.SetActive (false);
																m--;
														}
												}
										}
								}
						} else {
								// The angle is outside every window. If it falls inside a window
								// but b is not in that list, kt_enable keeps its previous value.
								kt_enable = false;
								foreach (var x1 in list_enable) {	
										if (x1.name != cuc_start.name) {
												x1.transform.GetChild (0).gameObject.SetActive (false);
										}
								}
						}
				} else {
						// A different sprite from the start ends the selection target the same way
						// as a bad angle.
						kt_enable = false;
						foreach (var x in list_enable) {
								if (x.name != cuc_start.name) {
										x.transform.GetChild (0).gameObject.SetActive (false);
								}
						}
				}

		}



		/// <summary>
		/// Forwards the current entry of mang_ovuong.huongdan, chosen by mang_ovuong.buoc, to the
		/// parent's mang_ovuong.help.
		/// </summary>
		void huongdan(){
			transform.parent.GetComponent<mang_ovuong> ().help (mang_ovuong.huongdan [mang_ovuong.buoc]);
            
		}

		/// <summary>
		/// Reached both from Unity's press callback and from Update on release; it decides whether
		/// this press selects a start or a finish and then hands off to chay.
		/// </summary>
		void OnMouseDown ()
		{
			
            // This step only runs in the scene named "level5x5", when click_level.level is 1 and
            // click_icon.kt_help is set.
            if (Application.loadedLevelName == "level5x5") {
                if (click_level.level == 1) {
                    if (click_icon.kt_help == true) {
                        // Removes the object tagged "tay" if one exists before the next huongdan
                        // call.
                        GameObject x = GameObject.FindGameObjectWithTag ("tay");
                        if (x != null) {
                            Destroy (x);
                        }
                        if (mang_ovuong.buoc < mang_ovuong.huongdan.Length) {

                            // Even step values call huongdan after 3 seconds and odd ones on the
                            // next Invoke tick.
                            if (mang_ovuong.buoc % 2 == 0) {
                                Invoke ("huongdan", 3);
                            } else {

                                Invoke ("huongdan", 0);
                            }
                        }
                    }
                }
            }
		

				// A cell without a sprite skips the mode checks, and chay is not called.
				if (gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
						// Resetting here makes the guide copies always get 0, 90, 180 and 270
						// degrees.
						goc_chidan = 0;
						goc_chidancheo = 0; 
						// A cell on one of the current lines turns this press into a finish.
						foreach (var x in list_enable) {
								if (name == x.name) {
										kt_click = false;
								}
						}
						// Pressing the start again also takes the finish path, and there finish
						// equals start, so the selection is cleared.
						if (cuc_start != null) { if (cuc_start.name == name)
										kt_click = false; }
						chay (); 
				
				
				}
		}

		/// <summary>
		/// Hides every grid highlight, then either starts a new selection (kt_click true) or
		/// completes the current one (kt_click false).
		/// </summary>
		void chay ()
		{	
				// Reset before the scans; check_sprite later sets it again from the hover.
				kt_enable = true;
				
				// mang_ovuong.list_ocuc is indexed from 1 to sohang and 1 to socot, so index 0 is
				// never touched.
				for (int k = 1; k <= mang_ovuong.sohang; k++) {
						for (int i = 1; i <= mang_ovuong.socot; i++) {
								mang_ovuong.list_ocuc [k, i].transform.GetChild (0).gameObject.SetActive (false);
						}
				}
				if (gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
						if (kt_click == true) {
                                // wrong_point selects the wrong_point sound once and is then
                                // reset; otherwise the start_point sound plays.
                                if (wrong_point == true)
                                {
                                    wrong_point = false;
                                    GameObject.Find("wrong_point").gameObject.GetComponent<AudioSource>().Play();
                                }
                                else
                                GameObject.Find ("start_point").gameObject.GetComponent<AudioSource> ().Play ();
                           

								// Set before the walks, which compare every neighbour's sprite
								// against this cell.
								cuc_start = gameObject;
				
								foreach (var k1 in list_chidan_hangcot) {
										if (k1 != null) {
												Destroy (k1);			
												
										}
								}
				
								foreach (var k2 in list_chidan_cheo) {
										if (k2 != null) {
												
												Destroy (k2);			
										}
								}

								// Clears the state of any earlier selection so the new lists begin
								// empty.
								list_enable.Clear ();
								list_chidan_cheo.Clear ();
								list_chidan_hangcot.Clear ();
								list_xet_hang_duoi.Clear ();
								list_xet_hang_phai.Clear ();
								list_xet_hang_trai.Clear ();
								list_xet_hang_tren.Clear ();
								list_xet_hang_cheo_phaiduoi.Clear ();
								list_xet_hang_cheo_phaitren.Clear ();
								list_xet_hang_cheo_traiduoi.Clear ();
								list_xet_hang_cheo_traitren.Clear ();
                            
								// Guide j of this family gets 90*j degrees. chamtre addresses
								// indices 0 to 3 in the order xet_hang_phai, xet_hang_tren,
								// xet_hang_trai and xet_hang_duoi.
								for (int j = 0; j < 4; j++) {
                                    
										list_chidan_hangcot.Add ((GameObject)Instantiate (huongdan_hangcot.gameObject, transform.position, transform.rotation)); 
										list_chidan_hangcot [j].transform.Rotate (new Vector3 (0, 0, goc_chidan));                                        
										goc_chidan = goc_chidan + 90;
								}
								// Diagonal guides 0 to 3 are driven by xet_hang_cheo_phaiduoi,
								// xet_hang_cheo_phaitren, xet_hang_cheo_traitren and
								// xet_hang_cheo_traiduoi.
								for (int j = 0; j < 4; j++) {
										list_chidan_cheo.Add ((GameObject)Instantiate (huongdan_cheo.gameObject, transform.position, transform.rotation));
										list_chidan_cheo [j].transform.Rotate (new Vector3 (0, 0, goc_chidancheo));    
										goc_chidancheo = goc_chidancheo + 90;
								}
								transform.GetChild (0).gameObject.SetActive (true);
						
								// Names are read as "prefix_row_column", matching the "a_" + hang
								// + "_" + cot lookups in the walks; "a_2_3" gives hang 2 and cot
								// 3.
								string[] name1 = name.Split ('_');
								int hang = int.Parse (name1 [1]);
								int cot = int.Parse (name1 [2]);
								// The start goes in first as index 0 of every direction list;
								// check_sprite starts lighting at index 1, while CalculateAngle
								// begins cutting at index 0.
								list_xet_hang_phai.Add (gameObject);
								list_xet_hang_duoi.Add (gameObject);
								list_xet_hang_tren.Add (gameObject);
								list_xet_hang_trai.Add (gameObject);
								

								list_xet_hang_cheo_phaiduoi.Add (gameObject);
								list_xet_hang_cheo_phaitren.Add (gameObject);
								list_xet_hang_cheo_traitren.Add (gameObject);
								list_xet_hang_cheo_traiduoi.Add (gameObject);
						
								// Each walk appends to its own list and to list_enable, and
								// adjusts one guide through chamtre.
								xet_hang_phai (hang, cot);
								xet_hang_tren (hang, cot);
								xet_hang_trai (hang, cot);
								xet_hang_duoi (hang, cot);
								xet_hang_cheo_phaiduoi (hang, cot);
								xet_hang_cheo_phaitren (hang, cot);
								xet_hang_cheo_traitren (hang, cot);
								xet_hang_cheo_traiduoi (hang, cot);
						} 


						else {
								// Finish branch: kt_click goes back to true so the next press
								// selects a new start.
								transform.GetChild (0).gameObject.SetActive (true);
								cuc_finish = gameObject;
                                GameObject.Find("end_point").gameObject.GetComponent<AudioSource>().Play();
								kt_click = true;
								// A distinct finish moves the cells onto a new keo object and
								// clears the guides 0.2 seconds later; finish equal to start just
								// clears them.
								if (cuc_finish != cuc_start) {
										CalculateAngle (cuc_finish, cuc_start);
										Invoke ("xoa_chidan", 0.2f);
								} 
						
								else
										Invoke ("xoa_chidan", 0f);
						}
						

				} else {
						// Reached when this cell has no sprite.
						xoa_chidan ();
				}
				
				 
				
		}

		/// <summary>
		/// Resets the shared selection and destroys the guides. The direction lists are left as
		/// they are until the next start clears them in chay.
		/// </summary>
		void xoa_chidan ()
		{
                if(cuc_start!=null)
				cuc_start.transform.GetChild (0).gameObject.SetActive (false);
                if(cuc_finish!=null)
				cuc_finish.transform.GetChild (0).gameObject.SetActive (false);
				// Cleared after the highlights are hidden, because those two references are needed
				// for it.
				cuc_start = null;

				cuc_finish = null;
				for (int k = 1; k <= mang_ovuong.sohang; k++) {
						for (int i = 1; i <= mang_ovuong.socot; i++) {
								mang_ovuong.list_ocuc [k, i].transform.GetChild (0).gameObject.SetActive (false);
						}
				}

				foreach (var k1 in list_chidan_hangcot) {
						if (k1 != null) {
								Destroy (k1);			
						}
				}
		
				foreach (var k2 in list_chidan_cheo) {
						if (k2 != null) {
								Destroy (k2);			
						}
				}
				// Emptying list_enable stops later presses from being taken as finishes.
				list_enable.Clear ();
				list_chidan_cheo.Clear ();
				list_chidan_hangcot.Clear ();
						
		}

		/// <summary>
		/// Called with finish as a and start as b; the vector start minus finish uses the same
		/// angle windows as check_sprite. The windows do not overlap, so at most one branch runs,
		/// and none runs for other angles.
		/// </summary>
		void CalculateAngle (GameObject a, GameObject b)
		{
				Vector3 theDif = b.transform.position - a.transform.position;
				float eular = Mathf.Atan2 (theDif.y, theDif.x) * Mathf.Rad2Deg;

				if (-5 < eular && eular < 5) {
						// Horizontal case: keo goes at a fixed x and at the start's y, rotated to
						// the line's angle.
						GameObject z = (GameObject)Instantiate (keo.gameObject, new Vector3 (7, cuc_start.transform.position.y, 0), transform.rotation); 
						z.transform.Rotate (0, 0, eular);
						int j = 0;
						do {
								// Copies cells from index 0 (the start) through the finish in
								// walking order; the loop stops after the entry whose name equals
								// cuc_finish, so the finish must be in this list.
								GameObject k = (GameObject)Instantiate (prf_cuc.gameObject, list_xet_hang_trai [j].transform.position, list_xet_hang_trai [j].transform.rotation);
								k.GetComponent<SpriteRenderer> ().sprite = list_xet_hang_trai [j].GetComponent<SpriteRenderer> ().sprite;

                                if (list_xet_hang_trai [j].GetComponent<SpriteRenderer> ().sprite != null) {
                                    // Only non-empty cells get the parent's vet_cuc sprite for the
                                    // current Button_Style on the copy's first child and have its
                                    // second child shown.
                                    k.transform.GetChild (0).gameObject.GetComponent <SpriteRenderer> ().sprite = transform.parent.GetComponent<mang_ovuong> ().vet_cuc [mang_ovuong.Button_Style]; //cat vet chi~
                                    k.transform.GetChild (1).gameObject.SetActive (true);
                                }

								k.GetComponent<SpriteRenderer> ().sortingOrder = 6;
								// The keo object's collider_keo receives each copy through its
								// cat_cuc list.
								z.gameObject.GetComponent<collider_keo> ().cat_cuc.Add (k);
								// Blanking the original sprite makes the cell empty for later
								// walks, which accept empty cells.
								list_xet_hang_trai [j].GetComponent<SpriteRenderer> ().sprite = null;

								// The matching cells are found by name under the "chi_cat" and
								// "nen_bong" children of the grandparent; the first gets the
								// chi_cat sprite and the second is emptied.
								transform.parent.parent.Find ("chi_cat").transform.FindChild (list_xet_hang_trai [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = chi_cat; //cat vet chi~ 

								transform.parent.parent.Find ("nen_bong").transform.FindChild (list_xet_hang_trai [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = null;
								j++;
						} while (list_xet_hang_trai [j - 1].name != cuc_finish.name);
				} 

		// Diagonal case: keo is placed where the line through the start crosses a fixed x.
		if (40 < eular && eular < 50) {
						// Solves y = y0 + (dy/dx)(6 - x0) for the line through the start; for
						// start (1, -1) and theDif (2, 2) this is (12 - 2 - 2) / 2 = 4.
						double y = (theDif.y * 6 - theDif.y * cuc_start.transform.position.x + theDif.x * cuc_start.transform.position.y) / theDif.x;
						GameObject z = (GameObject)Instantiate (keo.gameObject, new Vector3 (6,  (float)y, 0), transform.rotation);
						z.transform.Rotate (0, 0, eular);
						int j = 0;
						do {
								GameObject k = (GameObject)Instantiate (prf_cuc.gameObject, list_xet_hang_cheo_traiduoi [j].transform.position, list_xet_hang_cheo_traiduoi [j].transform.rotation);
								k.GetComponent<SpriteRenderer> ().sprite = list_xet_hang_cheo_traiduoi [j].GetComponent<SpriteRenderer> ().sprite;

                                if (list_xet_hang_cheo_traiduoi [j].GetComponent<SpriteRenderer> ().sprite != null) {
                                    k.transform.GetChild (0).gameObject.GetComponent <SpriteRenderer> ().sprite = transform.parent.GetComponent<mang_ovuong> ().vet_cuc[mang_ovuong.Button_Style]; //cat vet chi~
                                    k.transform.GetChild (1).gameObject.SetActive (true);
                                }
								k.GetComponent<SpriteRenderer> ().sortingOrder = 6;
								z.gameObject.GetComponent<collider_keo> ().cat_cuc.Add (k);
								list_xet_hang_cheo_traiduoi [j].GetComponent<SpriteRenderer> ().sprite = null;

								transform.parent.parent.Find ("chi_cat").transform.FindChild (list_xet_hang_cheo_traiduoi [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = chi_cat; 
 

								transform.parent.parent.Find ("nen_bong").transform.FindChild (list_xet_hang_cheo_traiduoi [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = null;
								j++;
						} while (list_xet_hang_cheo_traiduoi [j - 1].name != cuc_finish.name);
				}
		// Vertical case: keo keeps the start's x at a fixed y.
		if (85 < eular && eular < 95) {
						GameObject z = (GameObject)Instantiate (keo.gameObject, new Vector3 (cuc_start.transform.position.x, 8, 0), transform.rotation);
						z.transform.Rotate (0, 0, eular);
						int j = 0;
						do {
								GameObject k = (GameObject)Instantiate (prf_cuc.gameObject, list_xet_hang_duoi [j].transform.position, list_xet_hang_duoi [j].transform.rotation);
								k.GetComponent<SpriteRenderer> ().sprite = list_xet_hang_duoi [j].GetComponent<SpriteRenderer> ().sprite;

                                if (list_xet_hang_duoi [j].GetComponent<SpriteRenderer> ().sprite != null) {
                                    k.transform.GetChild (0).gameObject.GetComponent <SpriteRenderer> ().sprite = transform.parent.GetComponent<mang_ovuong> ().vet_cuc [mang_ovuong.Button_Style]; //cat vet chi~
                                    k.transform.GetChild (1).gameObject.SetActive (true);
                                }
								k.GetComponent<SpriteRenderer> ().sortingOrder = 6;
								z.gameObject.GetComponent<collider_keo> ().cat_cuc.Add (k);
								list_xet_hang_duoi [j].GetComponent<SpriteRenderer> ().sprite = null;

								transform.parent.parent.Find ("chi_cat").transform.FindChild (list_xet_hang_duoi [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = chi_cat; 
 

								transform.parent.parent.Find ("nen_bong").transform.FindChild (list_xet_hang_duoi [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = null;
								j++;
						} while (list_xet_hang_duoi [j - 1].name != cuc_finish.name);
				}
		// keo is placed where the line through the start crosses a fixed y.
		if (130 < eular && eular < 140) {
						// Solves x = x0 + (dx/dy)(7 - y0); for start (0, 0) and theDif (-1, 1)
						// this gives x = -7.
						double x2 = (-theDif.x * 7 - theDif.y * cuc_start.transform.position.x + theDif.x * cuc_start.transform.position.y) / -theDif.y;
						GameObject z = (GameObject)Instantiate (keo.gameObject, new Vector3 ((float)x2, 7, 0), transform.rotation);
						z.transform.Rotate (0, 0, eular);
						int j = 0;
						do {
								GameObject k = (GameObject)Instantiate (prf_cuc.gameObject, list_xet_hang_cheo_phaiduoi [j].transform.position, list_xet_hang_cheo_phaiduoi [j].transform.rotation);
								k.GetComponent<SpriteRenderer> ().sprite = list_xet_hang_cheo_phaiduoi [j].GetComponent<SpriteRenderer> ().sprite;

                                if (list_xet_hang_cheo_phaiduoi [j].GetComponent<SpriteRenderer> ().sprite != null) {
                                    k.transform.GetChild (0).gameObject.GetComponent <SpriteRenderer> ().sprite = transform.parent.GetComponent<mang_ovuong> ().vet_cuc[mang_ovuong.Button_Style]; //cat vet chi~
                                    k.transform.GetChild (1).gameObject.SetActive (true);
                                }
								k.GetComponent<SpriteRenderer> ().sortingOrder = 6;
								z.gameObject.GetComponent<collider_keo> ().cat_cuc.Add (k);
								list_xet_hang_cheo_phaiduoi [j].GetComponent<SpriteRenderer> ().sprite = null;

								transform.parent.parent.Find ("chi_cat").transform.FindChild (list_xet_hang_cheo_phaiduoi [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = chi_cat; 
 

								transform.parent.parent.Find ("nen_bong").transform.FindChild (list_xet_hang_cheo_phaiduoi [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = null;
								j++;
						} while (list_xet_hang_cheo_phaiduoi [j - 1].name != cuc_finish.name);
				}
		// The two ranges together cover angles on both sides of ±180.
		if (175 < eular && eular < 185 || -185 < eular && eular < -175) {
						// Mirror of the horizontal case, at the fixed x on the opposite side.
						GameObject z = (GameObject)Instantiate (keo.gameObject, new Vector3 (-7, cuc_start.transform.position.y, 0), transform.rotation); 
						z.transform.Rotate (0, 0, eular);
						int j = 0;
						do {
                                
								GameObject k = (GameObject)Instantiate (prf_cuc.gameObject, list_xet_hang_phai [j].transform.position, list_xet_hang_phai [j].transform.rotation);

                                k.GetComponent<SpriteRenderer> ().sprite = list_xet_hang_phai [j].GetComponent<SpriteRenderer> ().sprite;


                                if (list_xet_hang_phai [j].GetComponent<SpriteRenderer> ().sprite != null) {
                                    k.transform.GetChild (0).gameObject.GetComponent <SpriteRenderer> ().sprite = transform.parent.GetComponent<mang_ovuong> ().vet_cuc [mang_ovuong.Button_Style]; //cat vet chi~
                                    
                                    
                                    k.transform.GetChild (1).gameObject.SetActive (true);
                                }
								z.gameObject.GetComponent<collider_keo> ().cat_cuc.Add (k);
								k.GetComponent<SpriteRenderer> ().sortingOrder = 6;
								list_xet_hang_phai [j].GetComponent<SpriteRenderer> ().sprite = null;

								transform.parent.parent.Find ("chi_cat").transform.FindChild (list_xet_hang_phai [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = chi_cat; 
 

								transform.parent.parent.Find ("nen_bong").transform.FindChild (list_xet_hang_phai [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = null;
								j++;
						} while (list_xet_hang_phai [j - 1].name != cuc_finish.name);
				}
		// Same line-through-start formula as the 40 to 50 degree branch, taken at the negative
		// fixed x.
		if (-140 < eular && eular < -130) {
						// For start (0, 0) and theDif (-1, -1) this gives y = (6 - 0 + 0) / -1 =
						// -6.
						double y = (theDif.y * -6 - theDif.y * cuc_start.transform.position.x + theDif.x * cuc_start.transform.position.y) / theDif.x;
						GameObject z = (GameObject)Instantiate (keo.gameObject, new Vector3 (-6,  (float)y, 0), transform.rotation);
						z.transform.Rotate (0, 0, eular); 
						int j = 0;
						do {
								GameObject k = (GameObject)Instantiate (prf_cuc.gameObject, list_xet_hang_cheo_phaitren [j].transform.position, list_xet_hang_cheo_phaitren [j].transform.rotation);
								k.GetComponent<SpriteRenderer> ().sprite = list_xet_hang_cheo_phaitren [j].GetComponent<SpriteRenderer> ().sprite;

                                if (list_xet_hang_cheo_phaitren [j].GetComponent<SpriteRenderer> ().sprite != null) {
                                    k.transform.GetChild (0).gameObject.GetComponent <SpriteRenderer> ().sprite = transform.parent.GetComponent<mang_ovuong> ().vet_cuc[mang_ovuong.Button_Style]; //cat vet chi~
                                    k.transform.GetChild (1).gameObject.SetActive (true);
                                }
								z.gameObject.GetComponent<collider_keo> ().cat_cuc.Add (k);
								k.GetComponent<SpriteRenderer> ().sortingOrder = 6;
								list_xet_hang_cheo_phaitren [j].GetComponent<SpriteRenderer> ().sprite = null;

								transform.parent.parent.Find ("chi_cat").transform.FindChild (list_xet_hang_cheo_phaitren [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = chi_cat; 
 

								transform.parent.parent.Find ("nen_bong").transform.FindChild (list_xet_hang_cheo_phaitren [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = null;
								j++;
						} while (list_xet_hang_cheo_phaitren [j - 1].name != cuc_finish.name);
				}
		// Mirror of the vertical case, at the opposite fixed y.
		if (-95 < eular && eular < -85) {
						GameObject z = (GameObject)Instantiate (keo.gameObject, new Vector3 (cuc_start.transform.position.x, -8, 0), transform.rotation); 
						z.transform.Rotate (0, 0, eular);
						int j = 0;
						do {
								GameObject k = (GameObject)Instantiate (prf_cuc.gameObject, list_xet_hang_tren [j].transform.position, list_xet_hang_tren [j].transform.rotation); 
								k.GetComponent<SpriteRenderer> ().sprite = list_xet_hang_tren [j].GetComponent<SpriteRenderer> ().sprite;

                                if (list_xet_hang_tren [j].GetComponent<SpriteRenderer> ().sprite != null) {
                                    k.transform.GetChild (0).gameObject.GetComponent <SpriteRenderer> ().sprite = transform.parent.GetComponent<mang_ovuong> ().vet_cuc [mang_ovuong.Button_Style]; //cat vet chi~
                                    k.transform.GetChild (1).gameObject.SetActive (true);
                                }

                                z.gameObject.GetComponent<collider_keo> ().cat_cuc.Add (k);
								k.GetComponent<SpriteRenderer> ().sortingOrder = 6;
								list_xet_hang_tren [j].GetComponent<SpriteRenderer> ().sprite = null;

								transform.parent.parent.Find ("chi_cat").transform.FindChild (list_xet_hang_tren [j].name).GetComponent <SpriteRenderer> ().sprite = chi_cat; 
 

								transform.parent.parent.Find ("nen_bong").transform.FindChild (list_xet_hang_tren [j].name).GetComponent <SpriteRenderer> ().sprite = null;
								j++;
						} while (list_xet_hang_tren [j - 1].name != cuc_finish.name);
				}
		// Uses the same fixed x as the 40 to 50 degree branch, but with this line's negative
		// slope.
		if (-50 < eular && eular < -40) {
						// For start (0, 0) and theDif (1, -1) this gives y = -6.
						double y = (theDif.y * 6 - theDif.y * cuc_start.transform.position.x + theDif.x * cuc_start.transform.position.y) / theDif.x;
						GameObject z = (GameObject)Instantiate (keo.gameObject, new Vector3 (6,  (float)y, 0), transform.rotation);
						z.transform.Rotate (0, 0, eular); 
						int j = 0;
						do {
								GameObject k = (GameObject)Instantiate (prf_cuc.gameObject, list_xet_hang_cheo_traitren [j].transform.position, list_xet_hang_cheo_traitren [j].transform.rotation);
								k.GetComponent<SpriteRenderer> ().sprite = list_xet_hang_cheo_traitren [j].GetComponent<SpriteRenderer> ().sprite;

                                if (list_xet_hang_cheo_traitren [j].GetComponent<SpriteRenderer> ().sprite != null) {
                                    k.transform.GetChild (0).gameObject.GetComponent <SpriteRenderer> ().sprite = transform.parent.GetComponent<mang_ovuong> ().vet_cuc[mang_ovuong.Button_Style]; //cat vet chi~
                                    k.transform.GetChild (1).gameObject.SetActive (true);
                                }
								z.gameObject.GetComponent<collider_keo> ().cat_cuc.Add (k);
								k.GetComponent<SpriteRenderer> ().sortingOrder = 6;
								list_xet_hang_cheo_traitren [j].GetComponent<SpriteRenderer> ().sprite = null;

								transform.parent.parent.Find ("chi_cat").transform.FindChild (list_xet_hang_cheo_traitren [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = chi_cat; 
 


								transform.parent.parent.Find ("nen_bong").transform.FindChild (list_xet_hang_cheo_traitren [j].name).gameObject.GetComponent <SpriteRenderer> ().sprite = null;
								j++;
						} while (list_xet_hang_cheo_traitren [j - 1].name != cuc_finish.name);
				}
		}



		/// <summary>
		/// Shows the children of guide k up to the furthest non-empty cell reached along list_obj
		/// and hides the rest.
		/// </summary>
		void chamtre (List<GameObject> list_chidan, int k, List<GameObject> list_obj)
		{
				// Finds the highest index in list_obj with a sprite; since index 0 is the start,
				// which has one, the result is at least 0. Example: [start, A, empty, B, empty]
				// gives 3.
				int dai = list_obj.Count;
				while (dai > 0) {
						dai--;
						if (list_obj [dai].gameObject.GetComponent<SpriteRenderer> ().sprite != null) {
								break;		
						}
				}
				// Each child name is split on 'n' and the second piece parsed as an integer; a
				// child is shown when that number is at most the index found.
				foreach (Transform obj in list_chidan[k].transform) {
				
						string[] name1 = obj.name.Split ('n');
						int chuoi = int.Parse (name1 [1]);
						if (chuoi <= dai) {
								obj.gameObject.SetActive (true);
						} else {
								obj.gameObject.SetActive (false);
						}
				}

		}

		/// <summary>
		/// Steps right one column at a time, recursing, and accepts cells that have the start's
		/// sprite or are empty; it stops at the first different sprite, which is not added.
		/// Example: with socot 5, a start in column 3, a match in 4 and a different sprite in 5,
		/// the list becomes [start, cell 4] and chamtre receives index 1.
		/// </summary>
		void xet_hang_phai (int hang, int cot)
		{

				// A start already in the last column adds nothing and never calls chamtre, so
				// guide 0 keeps its spawned state.
				if (cot < mang_ovuong.socot) {
						cot++;
						GameObject aphai = (transform.parent.transform.FindChild ("a_" + hang + "_" + cot)).gameObject;
						// The comparison is against this object's sprite; the walks run on the
						// start from chay.
						if (aphai.GetComponent<SpriteRenderer> ().sprite == gameObject.GetComponent<SpriteRenderer> ().sprite || aphai.GetComponent<SpriteRenderer> ().sprite == null) {
								
								list_xet_hang_phai.Add (aphai);
								list_enable.Add (aphai);			
								// The edge check repeats so that chamtre runs once, at the end of
								// the walk.
								if (cot < mang_ovuong.socot) {
										xet_hang_phai (hang, cot);
								} else
										chamtre (list_chidan_hangcot, 0, list_xet_hang_phai);
						} else
								chamtre (list_chidan_hangcot, 0, list_xet_hang_phai);
				}
		}

		/// <summary>
		/// Same walk as xet_hang_phai but toward row 1, feeding list_xet_hang_tren and guide 1 of
		/// the row/column family.
		/// </summary>
		void xet_hang_tren (int hang, int cot)
		{

				if (hang > 1) {
						hang--;
						GameObject atren = (transform.parent.transform.FindChild ("a_" + hang + "_" + cot)).gameObject;
						if (atren.GetComponent<SpriteRenderer> ().sprite == gameObject.GetComponent<SpriteRenderer> ().sprite || atren.GetComponent<SpriteRenderer> ().sprite == null) {
								
                           

								list_xet_hang_tren.Add (atren);
								list_enable.Add (atren);
								if (hang > 1) {
										xet_hang_tren (hang, cot);
								} else
										chamtre (list_chidan_hangcot, 1, list_xet_hang_tren);	
								
								

						} else {
								chamtre (list_chidan_hangcot, 1, list_xet_hang_tren);	
								

						}

				}
		}

		/// <summary>
		/// Walks toward column 1 and feeds list_xet_hang_trai and guide 2.
		/// </summary>
		void xet_hang_trai (int hang, int cot)
		{

				if (cot > 1) {
						cot--;
						GameObject atrai = (transform.parent.transform.FindChild ("a_" + hang + "_" + cot)).gameObject;
						if (atrai.GetComponent<SpriteRenderer> ().sprite == gameObject.GetComponent<SpriteRenderer> ().sprite || atrai.GetComponent<SpriteRenderer> ().sprite == null) {
								list_xet_hang_trai.Add (atrai);
								list_enable.Add (atrai);
								if (cot > 1) {
										xet_hang_trai (hang, cot);
								} else
										chamtre (list_chidan_hangcot, 2, list_xet_hang_trai);
						} else
								chamtre (list_chidan_hangcot, 2, list_xet_hang_trai);
			
				}
		}

		/// <summary>
		/// Walks toward row sohang and feeds list_xet_hang_duoi and guide 3.
		/// </summary>
		void xet_hang_duoi (int hang, int cot)
		{
            
				if (hang < mang_ovuong.sohang) {
                
						hang++;
						GameObject aduoi = (transform.parent.transform.FindChild ("a_" + hang + "_" + cot)).gameObject;
						if (aduoi.GetComponent<SpriteRenderer> ().sprite == gameObject.GetComponent<SpriteRenderer> ().sprite || aduoi.GetComponent<SpriteRenderer> ().sprite == null) {
								list_xet_hang_duoi.Add (aduoi);
								list_enable.Add (aduoi);
								if (hang < mang_ovuong.sohang) {
										xet_hang_duoi (hang, cot);
								} else
										chamtre (list_chidan_hangcot, 3, list_xet_hang_duoi);
						} else {
								chamtre (list_chidan_hangcot, 3, list_xet_hang_duoi);
						}
						
				} 
            
		}

		/// <summary>
		/// Diagonal walk adding 1 to both row and column; it needs room on both axes and feeds
		/// list_xet_hang_cheo_phaiduoi and diagonal guide 0.
		/// </summary>
		void xet_hang_cheo_phaiduoi (int hang, int cot)
		{
     
				if (hang < mang_ovuong.sohang && cot < mang_ovuong.socot) {
						hang++;
						cot++;
						GameObject aphaiduoi = (transform.parent.transform.FindChild ("a_" + hang + "_" + cot)).gameObject;
						if (aphaiduoi.GetComponent<SpriteRenderer> ().sprite == gameObject.GetComponent<SpriteRenderer> ().sprite || aphaiduoi.GetComponent<SpriteRenderer> ().sprite == null) {
				
								list_xet_hang_cheo_phaiduoi.Add (aphaiduoi);
								list_enable.Add (aphaiduoi);
								if (hang < mang_ovuong.sohang && cot < mang_ovuong.socot) {
										xet_hang_cheo_phaiduoi (hang, cot);
								} else
										chamtre (list_chidan_cheo, 0, list_xet_hang_cheo_phaiduoi);
						} else {
								chamtre (list_chidan_cheo, 0, list_xet_hang_cheo_phaiduoi);
						}
				} 
			
        
		}

		/// <summary>
		/// Diagonal walk with the row going down and the column going up; it feeds
		/// list_xet_hang_cheo_phaitren and diagonal guide 1.
		/// </summary>
		void xet_hang_cheo_phaitren (int hang, int cot)
		{
      
				if (hang > 1 && cot < mang_ovuong.socot) {
						hang--;
						cot++;
						GameObject aphaitren = (transform.parent.transform.FindChild ("a_" + hang + "_" + cot)).gameObject;
						if (aphaitren.GetComponent<SpriteRenderer> ().sprite == gameObject.GetComponent<SpriteRenderer> ().sprite || aphaitren.GetComponent<SpriteRenderer> ().sprite == null) {
								
								list_xet_hang_cheo_phaitren.Add (aphaitren);
								list_enable.Add (aphaitren);
								if (hang > 1 && cot < mang_ovuong.socot) {
										xet_hang_cheo_phaitren (hang, cot);
								} else
										chamtre (list_chidan_cheo, 1, list_xet_hang_cheo_phaitren);
						} else {
								chamtre (list_chidan_cheo, 1, list_xet_hang_cheo_phaitren);
						}
				} 
				
        
		}

		/// <summary>
		/// Diagonal walk taking 1 from both row and column; it feeds list_xet_hang_cheo_traitren
		/// and diagonal guide 2.
		/// </summary>
		void xet_hang_cheo_traitren (int hang, int cot)
		{
     
				if (hang > 1 && cot > 1) {
						hang--;
						cot--;
						GameObject atraitren = (transform.parent.transform.FindChild ("a_" + hang + "_" + cot)).gameObject;
						if (atraitren.GetComponent<SpriteRenderer> ().sprite == gameObject.GetComponent<SpriteRenderer> ().sprite || atraitren.GetComponent<SpriteRenderer> ().sprite == null) {
								
								list_xet_hang_cheo_traitren.Add (atraitren);
								list_enable.Add (atraitren);
								if (hang > 1 && cot > 1) {
										xet_hang_cheo_traitren (hang, cot);
								} else
										chamtre (list_chidan_cheo, 2, list_xet_hang_cheo_traitren);
						} else {
								chamtre (list_chidan_cheo, 2, list_xet_hang_cheo_traitren);
						}
				} 
			
        
		}

		/// <summary>
		/// Diagonal walk with the row going up and the column going down; it feeds
		/// list_xet_hang_cheo_traiduoi and diagonal guide 3.
		/// </summary>
		void xet_hang_cheo_traiduoi (int hang, int cot)
		{
      
				if (hang < mang_ovuong.sohang && cot > 1) {
						hang++;
						cot--;
						GameObject atraiduoi = (transform.parent.transform.FindChild ("a_" + hang + "_" + cot)).gameObject;
						if (atraiduoi.GetComponent<SpriteRenderer> ().sprite == gameObject.GetComponent<SpriteRenderer> ().sprite || atraiduoi.GetComponent<SpriteRenderer> ().sprite == null) {
								list_xet_hang_cheo_traiduoi.Add (atraiduoi);
								list_enable.Add (atraiduoi);
								if (hang < mang_ovuong.sohang && cot > 1) {
										xet_hang_cheo_traiduoi (hang, cot);
								} else
										chamtre (list_chidan_cheo, 3, list_xet_hang_cheo_traiduoi);
						} else {
								chamtre (list_chidan_cheo, 3, list_xet_hang_cheo_traiduoi);
						}
				} 


		}
}
