/*
 * Runs the pawnshop office scene. Start sets idle poses and chooses between the normal room and
 * the crime setup by the "stolenbike" save. ToActive builds a Dialog UI, queues phrase ids with
 * their speakers, and registers Dialog or Dialog2 with ManagerFunctions. Each handler shows one
 * phrase per click or Space after a 0.25 s pause and hands control back through OfficeRejected at
 * the end. When a mission is granted, the pawnshop counter advances and the dialog can pass on to
 * GetNewDevice, which reveals a device, zooms the camera and unblocks moves after 5 s.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Pawn : MonoBehaviour, InterfaceOffice{

    public GameObject roof = null;

    public Animator heroAn = null;

    public Animator hero2An = null;

    public Animator pawnbrokerAn = null;

    public GameObject crime= null;

    public GameObject hero2 = null;

    public Transform crimeCamPos = null;


    public GameObject pizza = null;

    public Animator deviceAn = null;

    public GameObject newDevice = null;


    private GameObject dialogObj = null;

    private Dialog dialog = null;

    /// <summary>
    /// Parallel to dialogSide: index step picks both the phrase id and whether the hero (true) or
    /// the pawnbroker (false) speaks.
    /// </summary>
    private List<int> dialogID = new List<int>();

    private List<bool> dialogSide = new List<bool>();

    /// <summary>
    /// -1 means the dialog box has not been shown yet; the first finished wait sets it to 0.
    /// </summary>
    private int step;


    /// <summary>
    /// isWait blocks input while waitTime counts up to 0.25 s between phrases. GetNewDevice later
    /// reuses waitTime as its own clock.
    /// </summary>
    private float waitTime;

    private bool isWait;


    /// <summary>
    /// The world rotation that the device reveal turns toward; startAngles holds the rotation it
    /// starts from.
    /// </summary>
    private Vector3 deviceAngles;

    private Vector3 startAngles;


    /// <summary>
    /// Index of the newDevice child to reveal, or -1 when no device is granted.
    /// </summary>
    private int deviceShow;


    /// <summary>
    /// Set only by AddNewMissionSave; Dialog checks for a device reveal only when it is true.
    /// </summary>
    private bool isPawnNewMission;


    

    private void Start(){

        roof.SetActive(true);

        heroAn.Play("Idle3", -1, 0);

        pawnbrokerAn.Play("Idle", -1, 0);

        pizza.SetActive(false);

        deviceAngles = new Vector3(22.5f, 214, 0);
        // Speed 0 freezes the device animation until GetNewDevice sets it back to 1 after 1.7 s.
        deviceAn.speed = 0;


        if(Singleton<Saves>.use.save("stolenbike") == 1){

            crime.SetActive(true);
            hero2.SetActive(false);

        }else{

            crime.SetActive(false);

        }
    }

    public void ToActive(){
        isPawnNewMission = false;

        dialogObj = Instantiate(Resources.Load("Prefabs/UI/Dialog"), Main.gameplay.canvasUI.transform) as GameObject;
        dialog = dialogObj.GetComponent<Dialog>();
        dialog.Init();

        // With stolenbike at 0, the regular dialog runs through Dialog. Otherwise the crime camera
        // and two fixed phrases run through Dialog2.
        if(Singleton<Saves>.use.save("stolenbike") == 0){


            roof.SetActive(false);
            Main.gameplay.world.cam.fieldOfView = 60;

            // Starting at step -1 with isWait set makes the box open with phrase 0 only after the
            // first 0.25 s.
            step = -1;

            waitTime = 0;
            isWait = true;


            SetDialogPhrases();

            Singleton<ManagerFunctions>.use.addFunction(Dialog);

            Singleton<Music>.use.MusicStart("pawnMusic");
            Singleton<Music>.use.SetFadeUp();




        }else{

            Main.gameplay.world.cam.transform.position = crimeCamPos.position;
            Main.gameplay.world.cam.transform.eulerAngles = crimeCamPos.eulerAngles;
            Main.gameplay.world.cam.fieldOfView = 27;


            step = -1;

            waitTime = 0;
            isWait = true;

            hero2.SetActive(true);
            hero2An.Play("Idle3", -1, 0);


            AddPhrase(97, true);
            AddPhrase(98, true);


            Singleton<ManagerFunctions>.use.addFunction(Dialog2);

            Singleton<Saves>.use.keep("pawnshopNext", 0);
            // Clears the pending mission and sets the counter to 14, which is above every value
            // SetDialogPhrases handles (1 to 12).
            Singleton<Saves>.use.keep("pawnshop", 14);

            // onFinalGo is only raised from 0 to 1; any other stored value is left unchanged.
            if(Singleton<Saves>.use.save("onFinalGo") == 0){

                Singleton<Saves>.use.keep("onFinalGo", 1);

            }
        }

        Main.gameplay.GetComponent<ChangeFont>().Init();
    }



    /// <summary>
    /// Builds the phrase list from save values. Counter 1 is the first visit: it unlocks tutorial2
    /// and slotMission2, grants a device, advances the counter and returns. Otherwise the pizza
    /// phrases may come first. Then, with pawnshopNext at 1, the block for the current counter is
    /// added and a mission is granted; at 0, three fallback phrases are used.
    /// </summary>
    private void SetDialogPhrases(){
        if(Singleton<Saves>.use.save("pawnshop") == 1){
            Singleton<Saves>.use.keep("tutorial2", 1);
            Singleton<Saves>.use.keep("slotMission2", 1);

            // AddNewDevice reads the counter before AddNewMissionSave increments it, so counter 1
            // gives deviceShow 0 and then becomes 2.
            AddNewDevice();
            AddNewMissionSave();


            AddPhrase(1, true);
            AddPhrase(2, false);
            AddPhrase(3, true);
            AddPhrase(4, false);
            AddPhrase(5, false);
            AddPhrase(6, true);
            AddPhrase(7, false);
            AddPhrase(8, true);
            AddPhrase(9, false);
            AddPhrase(10, true);

            return;

        }else if(Singleton<Saves>.use.save("pizzaDialog") == 1 && 
                 Singleton<Saves>.use.save("thingjust_pizza") == 1){

            // Clearing pizzaDialog makes these phrases play once. When pawnshopNext is not 0,
            // execution falls through to the mission check below.
            pizza.SetActive(true);

            Singleton<Saves>.use.keep("pizzaDialog", 0);

            AddPhrase(14, false);
            AddPhrase(15, true);

            if(Singleton<Saves>.use.save("pawnshopNext") == 0){
                AddPhrase(16, false);
                return;
            }

        }

        if(Singleton<Saves>.use.save("pawnshopNext") == 1){

            // Unlocks the mission slot one above the current counter; for example, counter 4
            // stores slotMission5 = 1.
            Singleton<Saves>.use.keep("slotMission" + (1 + Singleton<Saves>.use.save("pawnshop")).ToString(), 1);


            // Counter values 2 to 12 each match exactly one of these blocks.
            if(Singleton<Saves>.use.save("pawnshop") == 2){

                AddPhrase(22, false);
                AddPhrase(23, true);
                AddPhrase(24, false);
                AddPhrase(25, true);
                AddPhrase(26, false);
                AddPhrase(27, true);
                AddPhrase(28, false);
                AddPhrase(29, true);

            }

            if(Singleton<Saves>.use.save("pawnshop") == 3){

                AddPhrase(30, false);
                AddPhrase(31, true);
                AddPhrase(32, false);
                AddPhrase(33, true);
                AddPhrase(34, false);
                AddPhrase(35, false);
                AddPhrase(36, true);  

            }

            if(Singleton<Saves>.use.save("pawnshop") == 4){

                AddPhrase(37, false);
                AddPhrase(38, true);
                AddPhrase(39, false);
                AddPhrase(40, false);
                AddPhrase(41, true);  
                AddPhrase(42, false);

            }


            if(Singleton<Saves>.use.save("pawnshop") == 5){

                AddPhrase(43, false);
                AddPhrase(44, true);
                AddPhrase(45, false);
                AddPhrase(46, false);
                AddPhrase(47, true);  

            }

            if(Singleton<Saves>.use.save("pawnshop") == 6){

                AddPhrase(48, false);
                AddPhrase(49, true);
                AddPhrase(50, false);
                AddPhrase(51, true);
                AddPhrase(52, false);
                AddPhrase(53, true);  
                AddPhrase(54, false);

            }



            if(Singleton<Saves>.use.save("pawnshop") == 7){

                AddPhrase(55, false);
                AddPhrase(56, true);
                AddPhrase(57, false);
                AddPhrase(58, false);
                AddPhrase(59, true);  
                AddPhrase(60, false);


            }


            if(Singleton<Saves>.use.save("pawnshop") == 8){

                AddPhrase(61, false);
                AddPhrase(62, true);
                AddPhrase(63, false);
                AddPhrase(64, true);
                AddPhrase(65, false);
                AddPhrase(66, false);  
                AddPhrase(67, false);
                AddPhrase(68, true);  
                AddPhrase(69, false);
                AddPhrase(70, false);
                AddPhrase(71, true);  
                AddPhrase(72, false);

            }


            if(Singleton<Saves>.use.save("pawnshop") == 9){

                AddPhrase(73, false);
                AddPhrase(74, true);
                AddPhrase(75, false);
                AddPhrase(76, true);
                AddPhrase(77, false);
                AddPhrase(78, true);

            }


            if(Singleton<Saves>.use.save("pawnshop") == 10){

                AddPhrase(79, false);
                AddPhrase(80, true);
                AddPhrase(81, false);
                AddPhrase(82, true);
                AddPhrase(83, false);

            }


            if(Singleton<Saves>.use.save("pawnshop") == 11){

                AddPhrase(84, false);
                AddPhrase(85, true);
                AddPhrase(86, false);
                AddPhrase(87, true);
                AddPhrase(88, false);
                AddPhrase(89, true); 

            }


            if(Singleton<Saves>.use.save("pawnshop") == 12){

                AddPhrase(90, true);
                AddPhrase(91, false);
                AddPhrase(92, true);
                AddPhrase(93, false);
                AddPhrase(94, true);
                AddPhrase(95, false);
                AddPhrase(96, true);

            }

            // These calls come after the phrase blocks, so they see the old counter. For example,
            // counter 5 grants device2 level 1 and then becomes 6.
            AddNewDevice();
            AddNewMissionSave();

        }else{

            AddPhrase(11, true);
            AddPhrase(12, false);
            AddPhrase(13, true);

                // No mission is pending, so the flag that AddNewMissionSave would set is cleared.
                Main.gameplay.giveNewMissionInfo = false;

        }

    }

    /// <summary>
    /// Consumes the pending mission: pawnshopNext returns to 0, the counter goes up by one, and the
    /// new value is published, so counter 3 publishes 4.
    /// </summary>
    private void AddNewMissionSave(){
        Singleton<Saves>.use.keep("pawnshopNext", 0);
        Singleton<Saves>.use.keep("pawnshop", Singleton<Saves>.use.save("pawnshop") + 1);

        isPawnNewMission = true;

        Main.gameplay.giveNewMissionInfo = true;
        Main.gameplay.giveNewMissionInfoID = Singleton<Saves>.use.save("pawnshop");

    }

    private void AddPhrase(int n, bool isHero){
        dialogID.Add(n);
        dialogSide.Add(isHero);
    }


    /// <summary>
    /// step must already index into both lists. The speaker's animator crossfades to Talk over 0.5
    /// s.
    /// </summary>
    private void SetNextTalk(){
        dialog.SetPhrase(dialogID[step], dialogSide[step]);
        if(dialogSide[step]){
            heroAn.CrossFade("Talk", 0.5f);
        }else{
            pawnbrokerAn.CrossFade("Talk", 0.5f);
        }
    }

    private void OnDestroy(){
        // The dialog UI was created under the shared canvas, not under this object, so it has to
        // be destroyed explicitly.
        Destroy(dialogObj);
    }


    /// <summary>
    /// Maps the counter to a device. Counters 1, 3 and 5 store level 1 of device1, device3 and
    /// device2 (indexes 0 to 2). Counters 6, 9 and 11 store level 2 of the same devices (indexes 3
    /// to 5). Any other counter leaves deviceShow at -1. Hero devices are refreshed in every case.
    /// </summary>
    private void AddNewDevice(){

        deviceShow = -1;

        if(Singleton<Saves>.use.save("pawnshop") == 1){ 

            deviceShow = 0;
            Singleton<Saves>.use.keep("device1", 1);

        }else if(Singleton<Saves>.use.save("pawnshop") == 3){ 

            deviceShow = 1;
            Singleton<Saves>.use.keep("device3", 1);

        }else if(Singleton<Saves>.use.save("pawnshop") == 5){ 

            deviceShow = 2;
            Singleton<Saves>.use.keep("device2", 1);

        }else if(Singleton<Saves>.use.save("pawnshop") == 6){ 

            deviceShow = 3;
            Singleton<Saves>.use.keep("device1", 2);

        }else if(Singleton<Saves>.use.save("pawnshop") == 9){

            deviceShow = 4;
            Singleton<Saves>.use.keep("device3", 2);
         
        }else if(Singleton<Saves>.use.save("pawnshop") == 11){

            deviceShow = 5;
            Singleton<Saves>.use.keep("device2", 2);
        }

        Main.gameplay.hero.RefreshDevices();
    }


    private void CheckAddNewDevice(){

        if(deviceShow >= 0){

            Main.gameplay.blockAllMoves = true;


            // Hides every device child so that only the one at deviceShow is visible.
            for(int i = 0; i < newDevice.transform.childCount; i++){
                newDevice.transform.GetChild(i).gameObject.SetActive(false);
            }
            newDevice.transform.GetChild(deviceShow).gameObject.SetActive(true);


            pawnbrokerAn.CrossFadeInFixedTime("Device", 0.2f);



            // Saves the world rotation so GetNewDevice can interpolate from it.
            startAngles = Main.gameplay.world.transform.eulerAngles;
            Singleton<ManagerFunctions>.use.addFunction(GetNewDevice);


            // waitTime is shared with the dialog, so it is reset to start the reveal timeline at
            // zero.
            waitTime = 0;

            dialogObj.SetActive(false);

            Singleton<Sounds>.use.So("getNewDevice");
        }

    }


    /// <summary>
    /// Input is read only after the 0.25 s wait. Each click or Space shows the next phrase and
    /// restarts the wait, and after the last phrase the handler removes itself.
    /// </summary>
    private void Dialog(){

        if(!isWait){
            if(Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space)){
                if(step < dialogID.Count - 1){
                    isWait = true;
                    waitTime = 0;
                    step++;
                    SetNextTalk();
                }else{


                    if(isPawnNewMission){
                        //выдать новое устройство?
                        CheckAddNewDevice();
                    }
                    // If CheckAddNewDevice started a reveal, blockAllMoves is set, and
                    // GetNewDevice calls OfficeRejected later instead.
                    if(!Main.gameplay.blockAllMoves) Main.gameplay.OfficeRejected();
                    Singleton<ManagerFunctions>.use.removeFunction(Dialog);
                }
            }
        }else{
            waitTime += Time.deltaTime;
            if(waitTime >= 0.25f){
                isWait = false;
                // The first finished wait opens the box and shows phrase 0 without waiting for
                // input.
                if(step < 0){
                    dialogObj.SetActive(true);
                    step = 0;
                    SetNextTalk();
                }
            }
        }
    }

    /// <summary>
    /// Same flow as Dialog, used for the crime scene, with no device check at the end.
    /// </summary>
    private void Dialog2(){

        if(!isWait){
            if(Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space)){
                if(step < dialogID.Count - 1){
                    SetNextTalk();
                    isWait = true;
                    waitTime = 0;
                    step++;
                    SetNextTalk();
                }else{
                    Main.gameplay.OfficeRejected();
                    Singleton<ManagerFunctions>.use.removeFunction(Dialog2);
                }
            }
        }else{
            waitTime += Time.deltaTime;
            if(waitTime >= 0.25f){
                isWait = false;
                if(step < 0){
                    dialogObj.SetActive(true);
                    step = 0;
                    SetNextTalk();
                }
            }
        }
    }



    /// <summary>
    /// Reveal timeline measured by waitTime. At 1.7 s the device animation unfreezes and an action
    /// info with a number chosen by deviceShow is posted once, because speed is 1 from then on.
    /// From 2.5 s to 3.5 s the camera zooms from 60 to 40 and the world turns. At 5 s the device is
    /// destroyed and moves are unblocked.
    /// </summary>
    private void GetNewDevice(){

        waitTime += Time.deltaTime;

        if(deviceAn.speed < 1f && waitTime >= 1.7f){
            deviceAn.speed = 1f;

            int n = 0;
            switch(deviceShow){
                case 0: n = 30; break;
                case 1: n = 32; break;
                case 2: n = 34; break;
                case 3: n = 31; break;
                case 4: n = 33; break;
                case 5: n = 35; break;
            }
            Main.gameplay.AddActionInfo(7, n);
        }


        if(waitTime >= 5){
            Destroy(newDevice);
            Singleton<ManagerFunctions>.use.removeFunction(GetNewDevice);

            Main.gameplay.blockAllMoves = false;
            Main.gameplay.OfficeRejected();
        }


        if(waitTime > 2.5f){

            // j is clamped to 1. At waitTime 3 it is 0.5, which gives a field of view of 50 and
            // the rotation halfway to deviceAngles.
            float j = waitTime - 2.5f;
            if(j > 1f) j = 1f;

            Main.gameplay.world.cam.fieldOfView = Mathf.Lerp(60, 40, j);
            Main.gameplay.world.transform.eulerAngles = Vector3.Lerp(startAngles, deviceAngles, j);

        }
    }

}
