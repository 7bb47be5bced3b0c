using UnityEngine;

/// <summary>
/// Plain C# singleton, not a MonoBehaviour, so it lives outside any scene and its values persist
/// across scene loads for the whole session, but are not saved to disk.
/// </summary>
public class GameManager
{

		//GAME MANAGER INSTANCE
		private static GameManager instance;

    
        // VARAIBLES FOR LEVEL CIRCUMSTANCES
       
        public bool b_FirstTimeGame, b_IsFirstTime, b_ratingDialogShown;
        /// <summary>
        /// Car, colour and tyre selections start at 1, while the truck colour starts at 3.
        /// </summary>
        public int i_TruckNo = 1, i_TruckColorNo=3, i_SelectedCar = 1, i_SelectedColor = 1, i_SelectedTyre = 1;
        public Vector3 v_LastPosition = Vector3.zero, v_CurrentPosition = Vector3.zero;

       // VARIABLES FOR DIRT EVENTS

        public bool b_OneDirtDone, b_TwoDirtDone, b_ThreeDirtDone, b_FourDirtDone, b_FiveDirtDone, b_SixDirtDone, b_DirstCompleted;

       // VARIABLES FOR TYRE EVENTS

        public bool b_SecondTyreDone, b_ThirdTyreDone, b_FirstTyreDone, b_AllTyreDone;

       // VARIABLES FOR SOAP EVENTS

        public bool b_SoapFirstPos,b_SoapCompleted,b_SoapUpdateStopper;
        public float f_SoapDummyValue;

      // VARIABLES FOR WATER EVENTS

        public bool b_WaterShowerDone,b_WaterShowerFirst, b_WaterCompleted;
        public float f_ShowerDummyValue;

        // VARIABLES FOR TOWEL EVENTS

        public bool b_TowelDone,b_TowelCompleted;

        // VARIABLES FOR SHINER EVENTS

        public bool b_ShinerDone,b_ShinerCompleted;

        // VARIABLES FOR CRACK EVENTS

        public bool b_CrackFirstDone, b_CrackSecondDone, b_AllCrackDone;

       // VARIABLES FOR EXIT EVENTS

        public bool b_ExitDialogEnable,b_BtnEnabled;

      // VARIABLES FOR PARTS EVENTS

        public int i_SelectedSticker, i_SelectedAddon, i_SelectedLight, i_SelectedSmiley, i_SelectedBg;
        public float f_StickerX, f_StickerY, f_SmileyX, f_SmileyY, f_AddonX, f_AddonY;
        public string s_DialogObjectName = string.Empty;
        public bool isCarrotEnabled;


        /// <summary>
        /// A GameObject reference held here can point at a destroyed object after a scene change.
        /// </summary>
        public GameObject HandObject;
        public bool red = false;
        public bool yellow = false;
        public bool purple = false;
        public bool black = false;
        public bool blue = false;
        public bool pink= false;
    
    
    // SINGLETON INSTANCE INITIALIZATION
  
        private GameManager()

        {
        }
        /// <summary>
        /// Created lazily on first access; there is no lock, so it should only be used from Unity's
        /// main thread.
        /// </summary>
        public static GameManager Instance

        {
                get {
                        // Only the first call creates the instance, and every later call returns
                        // that same object.
                        if (instance == null)

                                instance = new GameManager ();

                        return instance;
                }

        }
}
