/*
 * Runs a truck selection screen for five trucks. Start fades in the background and rain audio,
 * resets the shared index mi_truckNumber to 0, and fills the lock and cash labels. NextTruck and
 * PrevTruck step the index, move CamForTS.Instance, set the arrow buttons, and refresh the labels
 * and the play button. TruckToStart goes through Checkpurchase, which reads the saved unlock array
 * and then starts the level through FurtherProcess, buys the truck, or sends the player to the
 * store. Every scene change writes StaticVariables fields and then loads the Loading scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class TruckSelectionManager : MonoBehaviour
{
	/// <summary>
	/// This is set in OnEnable only when empty and cleared when that instance is disabled, so it
	/// points at the enabled instance that registered first.
	/// </summary>
	public static TruckSelectionManager static_truckManager;
	public GameObject[]	mg_truckArray;
	/// <summary>
	/// This is static, so all instances share it and it survives a scene load; Start resets it to 0
	/// and the arrow methods keep it between 0 and 4.
	/// </summary>
	public static int mi_truckNumber;
	/// <summary>
	/// Start derives this from the saved levels, but Checkpurchase overwrites it with a value from
	/// 2 to 5 just before FurtherProcess tests it.
	/// </summary>
	private int mi_unlockedTrucks;
	public Text mtext_locks;

	// Cash.
	public Text Cash_Avail;

	public GameObject startCamPos, Truck1_CamPos, Truck2_CamPos, Truck3_CamPos, Truck4_CamPos, Truck5_CamPos;
	private GameObject camPos;
	private AudioSource Move_Sound, Bg_Sound, Rain_Sound;

	public void OnEnable()
	{
		if(static_truckManager == null)
		{
			static_truckManager = this;
		}
	}


	public void OnDisable()
	{
		if(static_truckManager == this)
		{
			static_truckManager = null;
		}
	}

	public Image Btn_Next;
	public Image Btn_Prev;
	public Image Btn_Play;

	/// <summary>
	/// Index 0 is shown for a locked truck and index 1 for an unlocked one, so the array needs at
	/// least two sprites.
	/// </summary>
	public Sprite[] Btn_Buy;



	private void Start()
	{
		// Each source is found by its exact object name; if an object is missing, GetComponent
		// throws and the rest of Start does not run.
		Move_Sound = GameObject.Find ("MoveCam_Sound").GetComponent<AudioSource> ();
		Bg_Sound = GameObject.Find("Bg_Sound").GetComponent<AudioSource>();
		Rain_Sound = GameObject.Find("Rain_Sound").GetComponent<AudioSource>();

		Bg_Sound.Play();
		iTween.AudioTo(Bg_Sound.gameObject, iTween.Hash("audiosource", Bg_Sound,
			"volume", 0.7f, "time", 2.5f));

		Rain_Sound.Play();
		iTween.AudioTo(Rain_Sound.gameObject, iTween.Hash("audiosource", Rain_Sound,
			"volume", 0.5f, "time", 3f));

		Btn_Prev.enabled = false;

		StaticVariables.sv_truckViewed++;

		mi_truckNumber = 0;

		mg_truckArray[0].SetActive(true);
		// Keys that were never saved read as 0, so a fresh profile gives -3, and saved values of
		// 1, 1 and 1 give 0.
		mi_unlockedTrucks = PlayerPrefs.GetInt(GameSaveData.prefs_snowLvl) + PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl)
			+ PlayerPrefs.GetInt(GameSaveData.prefs_desertLvl) - 3;

		UnlockTextChange();

		// Index 0 always reads as unlocked, so this line only drops the trailing space that
		// UnlockTextChange added.
		mtext_locks.text = "This Truck is Available";

		Cash_Avail.text = "CASH: " + StoreManager.GetCash();
	}

	private void Update()
	{
			HandCamera();
	}

	public void NextTruck()
	{
		// At the last truck nothing changes and no sound plays.
		if(mi_truckNumber == 4)
		{
			return;
		}
		if(mi_truckNumber < 4)
		{
			mi_truckNumber ++;

			UnlockTextChange();

			// Each branch points CamForTS.Instance at the new truck and sets the arrows; for
			// example, going from 3 to 4 calls At_FifthTruck, hides Next and shows Prev.
			if(mi_truckNumber == 0)
			{
				Btn_Next.enabled = true;
				Btn_Prev.enabled = false;

				CamForTS.Instance.At_FirstTruck();
			}
			if(mi_truckNumber == 1)
			{
				Btn_Next.enabled = true;
				Btn_Prev.enabled = true;

				CamForTS.Instance.At_SecTruck();
			}
			if(mi_truckNumber == 2)
			{
				Btn_Next.enabled = true;
				Btn_Prev.enabled = true;

				CamForTS.Instance.At_ThirdTruck();
			}
			if(mi_truckNumber == 3)
			{
				Btn_Next.enabled = true;
				Btn_Prev.enabled = true;

				CamForTS.Instance.At_ForthTruck();
			}
			if(mi_truckNumber == 4)
			{

				CamForTS.Instance.At_FifthTruck();

				Btn_Next.enabled = false;
				Btn_Prev.enabled = true;
			}

			Checkbutton(mi_truckNumber);

			// Update cash.
			Cash_Avail.text = "CASH: " + StoreManager.GetCash();
		}
		// Invoke looks up the method by this string, so renaming De_Lay_Sound silently drops the
		// move sound.
		Invoke("De_Lay_Sound", 0.35f);
	}

	public void PrevTruck()
	{
		if(mi_truckNumber == 0)
		{
			return;
		}

		if(mi_truckNumber > 0)
		{
			mi_truckNumber --;
		}

		UnlockTextChange();

		// This uses the same mapping as NextTruck; for example, going from 1 to 0 calls
		// At_FirstTruck and hides Prev.
		if(mi_truckNumber == 0)
		{
			Btn_Next.enabled = true;
			Btn_Prev.enabled = false;

			CamForTS.Instance.At_FirstTruck();
		}
		if(mi_truckNumber == 1)
		{
			Btn_Next.enabled = true;
			Btn_Prev.enabled = true;

			CamForTS.Instance.At_SecTruck();
		}
		if(mi_truckNumber == 2)
		{
			Btn_Next.enabled = true;
			Btn_Prev.enabled = true;

			CamForTS.Instance.At_ThirdTruck();
		}
		if(mi_truckNumber == 3)
		{
			Btn_Next.enabled = true;
			Btn_Prev.enabled = true;

			CamForTS.Instance.At_ForthTruck();
		}
		if(mi_truckNumber == 4)
		{
			CamForTS.Instance.At_FifthTruck();

			Btn_Next.enabled = false;
			Btn_Prev.enabled = true;
		}
		Checkbutton(mi_truckNumber);

		// Update cash.
		Cash_Avail.text = "CASH: " + StoreManager.GetCash();

		Invoke("De_Lay_Sound", 0.35f);
	}

	private void De_Lay_Sound()
	{
		Move_Sound.Play ();
	}

	public void BackToLevelSelection()
	{
		StaticVariables.sv_goToLvl = true;
		StaticVariables.sv_LoadScene = "MenuScene";
		Application.LoadLevel("Loading");
	}

	public void TruckToStart()
	{
		Checkpurchase(mi_truckNumber);

	}

	public void FurtherProcess()
	{
		// Truck 0 loads with no further test, while the others test mi_unlockedTrucks as
		// Checkpurchase has just set it; for example, a saved 1 on truck 2 gives 2, and 2 <= 3
		// loads the level with T3.
		if(mi_truckNumber == 0)
		{
			Debug.Log("T1");
			StaticVariables.sv_truckSelected = "T1";
			StaticVariables.sv_LoadScene = StaticVariables.sv_themeSelected;

			Application.LoadLevel("Loading");
		}
		else if(mi_truckNumber == 1 && mi_unlockedTrucks >= 2)
		{
			StaticVariables.sv_truckSelected = "T2";
			StaticVariables.sv_LoadScene = StaticVariables.sv_themeSelected;

			Application.LoadLevel("Loading");
		}
		// These are separate ifs, but each tests a different index, so at most one branch loads.
		if(mi_truckNumber == 2 && mi_unlockedTrucks <= 3)
		{
			StaticVariables.sv_truckSelected = "T3";
			StaticVariables.sv_LoadScene = StaticVariables.sv_themeSelected;

			Application.LoadLevel("Loading");
			
		}
		if(mi_truckNumber == 3 && mi_unlockedTrucks <= 4)
		{
			StaticVariables.sv_truckSelected = "T4";
			StaticVariables.sv_LoadScene = StaticVariables.sv_themeSelected;
			
			Application.LoadLevel("Loading");
			
		}
		if(mi_truckNumber == 4 && mi_unlockedTrucks <= 5)
		{
			StaticVariables.sv_truckSelected = "T5";
			StaticVariables.sv_LoadScene = StaticVariables.sv_themeSelected;
			
			Application.LoadLevel("Loading");
			
		}
		UnlockTextChange();

	}
	public void UnlockTextChange()
	{
		// Element 0 is forced to 1 in this copy so the first truck always counts as unlocked;
		// indexing by mi_truckNumber needs five entries.
		UnlockArr = PlayerPrefsX.GetIntArray(StoreManager.IngameTrucks,0,5);
		UnlockArr[0] = 1;
		if(UnlockArr[mi_truckNumber] == 1)
		{
			mtext_locks.text = "This Truck is Available ";
		}
		else
		{
			mtext_locks.text = "Unlock Truck for " + StoreManager.truckPrices[mi_truckNumber] + " cash";
			// Commas in the built message become line breaks.
			mtext_locks.text = mtext_locks.text.Replace(",", "\n");
		}
	}

	public void At_FirstTruck()
	{
		camPos = Truck1_CamPos;
	}

	public void At_SecTruck()
	{
		camPos = Truck2_CamPos;
	}

	public void At_ThirdTruck()
	{
		camPos = Truck3_CamPos;
	}

	public void At_ForthTruck()
	{
		camPos = Truck4_CamPos;
	}

	public void At_FifthTruck()
	{
		camPos = Truck5_CamPos;
	}

	private void HandCamera()
	{
	}

	int[] UnlockArr;

	#region CHECK_PURCHASE
	/// <summary>
	/// Checks the purchase.
	/// If the truck is unlocked the level starts, otherwise the truck is bought or the store is opened.
	/// </summary>
	/// <param name="truckNumber">Index of the truck (0 to 4).</param>
	public void Checkpurchase(int truckNumber)
	{
		UnlockArr = PlayerPrefsX.GetIntArray(StoreManager.IngameTrucks,0,5);
		UnlockArr[0] = 1;
		// Assignments to the parameter below do not change the static mi_truckNumber, which
		// FurtherProcess reads.
		if(UnlockArr[truckNumber] == 1)
		{
			// A stored 1 sets the count to 2, which passes the >= 2 test for truck 1 and the <=
			// tests for trucks 2 to 4.
			print("go to lvl with truck " + UnlockArr[truckNumber]);
			mi_unlockedTrucks = 2;
			truckNumber = 1;
			FurtherProcess();
		}
		else if(UnlockArr[truckNumber] == 2)
		{
			print ("going to lvl with truck: "+UnlockArr[truckNumber]);
			mi_unlockedTrucks = 3;
			truckNumber = 2;
			FurtherProcess();
		}
		
		else if(UnlockArr[truckNumber] == 3)
		{
			print ("going to lvl with truck: "+UnlockArr[truckNumber]);
			mi_unlockedTrucks = 4;
			truckNumber = 3;
			FurtherProcess();
		}
		
		else if(UnlockArr[truckNumber] == 4)
		{
			print ("going to lvl with truck: "+UnlockArr[truckNumber]);
			mi_unlockedTrucks = 5;
			truckNumber = 4;
			FurtherProcess();
		}
		else
		{
			// Any other stored value, such as 0 for a truck not yet bought, reaches the purchase
			// path.
			print("Exists in purchase " + UnlockArr[truckNumber]);
			// With enough cash, the price is deducted and element truckNumber is saved as 1; the
			// level does not start here, but the next TruckToStart on this truck takes the first
			// branch.
			if(StoreManager.truckPrices[truckNumber]<= StoreManager.GetCash())
			{
				StoreManager.DeductCashAndUpdate (StoreManager.truckPrices[truckNumber]);
				// The array is read again before the write, so element 0 is saved as stored rather
				// than forced to 1.
				UnlockArr = PlayerPrefsX.GetIntArray(StoreManager.IngameTrucks,0,5);
				UnlockArr[truckNumber] = 1;
				PlayerPrefsX.SetIntArray(StoreManager.IngameTrucks, UnlockArr);
			}
			else
			{
				StaticVariables.sv_goToStore = true;
				StaticVariables.sv_LoadScene = "MenuScene";
				Application.LoadLevel("Loading");

			}
		}
		// This runs on every path, so right after a purchase the play button and lock text switch
		// to the unlocked state.
		Checkbutton(truckNumber);
	}
	#endregion
	#region CHECK_BUTTON
	/// <summary>
	/// Checks the button.
	/// if truck is unlocked then change button to enable state else it is disable
	/// </summary>
	/// <param name="truckNumber">Index of the truck (0 to 4).</param>
	void Checkbutton(int truckNumber)
	{

		UnlockArr = PlayerPrefsX.GetIntArray(StoreManager.IngameTrucks,0,5);
		UnlockArr[0] = 1;


			if(UnlockArr[truckNumber] == 1)
			{
				Btn_Play.sprite = Btn_Buy[1];
				print("Exists in purchase " + truckNumber);
				mtext_locks.text = "This Truck is Available";
			}
			else
			{

				// A locked truck keeps the price message that UnlockTextChange wrote.
				Btn_Play.sprite = Btn_Buy[0];
			}




		// Update cash.
		Cash_Avail.text = "CASH: " + StoreManager.GetCash();
	}
	#endregion
}
