/*
 * Groups serialized references that Unity shows in the Inspector of any component holding this
 * class: menus and canvas, per-character UI panels, four character managers, switch controls with
 * a joystick, player health text and value, a timer and enemy info text.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class UiManagerProperties
{

    [Header("--- Menus Settings ---")]
    public GameObject[] menus;
    public GameObject canvas;

    //Ui Menus
    public GameObject ropeHeroUi;
    public GameObject robotUi;
    public GameObject monsterUi;
    public GameObject punchUi;
    public GameObject kickUi;
    public GameObject pickUi;
    public GameObject throwUi;

    public HumanManager humanManager;
    public RopeHeroManager ropeHeroManager;
    public RobotManager robotManager;
    public MonsterManager monsterManager;

    [Header("-Switch Controls-")]
    public GameObject switchUi;
    public ETCJoystick joyStick;

    [Header("---Player Ui---")]
    public Text playerHealthBar;
    public float playerHealth;
    public Text timer;

    [Header("--- Level Info ---")]
    public Text enemyInfo;
}
