/*
 * Collects position objects by tag and hands them out one at a time according to the static
 * PlayerMovement.index. Start builds twenty-five lists, one for each tag from EnemPos1 to
 * EnemPos25, holding every active object found under that tag. changePosition then picks a list
 * from the index and pops one object from it, so each call uses up a position. The index uses two
 * steps per list and wraps back to the first list at index 38, so a list can be drawn from twice
 * over a run. changePosition relies on the lists that Start builds, so it should not run before
 * Start.
 */
using UnityEngine;

public class PositionHandler : MonoBehaviour {
	public int temp;
	/// <summary>
	/// Holds the last object handed out by changePosition and keeps it between calls. An index with
	/// no case therefore returns whatever object this field already held.
	/// </summary>
	public GameObject tempObj;
	/// <summary>
	/// Wave1Positions through Wave25Positions each hold the objects found under one tag, from
	/// EnemPos1 to EnemPos25 in the same order. Start rebuilds all of them.
	/// </summary>
	public BetterList<GameObject> Wave1Positions;
	public BetterList<GameObject> Wave2Positions;
	public BetterList<GameObject> Wave3Positions;
	public BetterList<GameObject> Wave4Positions;
	public BetterList<GameObject> Wave5Positions;
	public BetterList<GameObject> Wave6Positions;
	public BetterList<GameObject> Wave7Positions;
	public BetterList<GameObject> Wave8Positions;
	public BetterList<GameObject> Wave9Positions;
	public BetterList<GameObject> Wave10Positions;
	public BetterList<GameObject> Wave11Positions;
	public BetterList<GameObject> Wave12Positions;
	public BetterList<GameObject> Wave13Positions;
	public BetterList<GameObject> Wave14Positions;
	public BetterList<GameObject> Wave15Positions;
	public BetterList<GameObject> Wave16Positions;
	public BetterList<GameObject> Wave17Positions;
	public BetterList<GameObject> Wave18Positions;
	public BetterList<GameObject> Wave19Positions;
	public BetterList<GameObject> Wave20Positions;
	public BetterList<GameObject> Wave21Positions;
	public BetterList<GameObject> Wave22Positions;
	public BetterList<GameObject> Wave23Positions;
	public BetterList<GameObject> Wave24Positions;
	public BetterList<GameObject> Wave25Positions;
	// Use this for initialization
	void Start () {
		// Each list is first replaced by a new empty one, so entries assigned in the Inspector are
		// discarded before the tag search fills the lists.
		Wave1Positions = new BetterList<GameObject> ();
		Wave2Positions = new BetterList<GameObject> ();
		Wave3Positions = new BetterList<GameObject> ();
		Wave4Positions = new BetterList<GameObject> ();
		Wave5Positions = new BetterList<GameObject> ();
		Wave6Positions = new BetterList<GameObject> ();
		Wave7Positions = new BetterList<GameObject> ();
		Wave8Positions = new BetterList<GameObject> ();
		Wave9Positions = new BetterList<GameObject> ();
		Wave10Positions = new BetterList<GameObject> ();
		Wave11Positions = new BetterList<GameObject> ();
		Wave12Positions = new BetterList<GameObject> ();
		Wave13Positions = new BetterList<GameObject> ();
		Wave14Positions = new BetterList<GameObject> ();
		Wave15Positions = new BetterList<GameObject> ();
		Wave16Positions = new BetterList<GameObject> ();
		Wave17Positions = new BetterList<GameObject> ();
		Wave18Positions = new BetterList<GameObject> ();
		Wave19Positions = new BetterList<GameObject> ();
		Wave20Positions = new BetterList<GameObject> ();
		Wave21Positions = new BetterList<GameObject> ();
		Wave22Positions = new BetterList<GameObject> ();
		Wave23Positions = new BetterList<GameObject> ();
		Wave24Positions = new BetterList<GameObject> ();
		Wave25Positions = new BetterList<GameObject> ();
		// FindGameObjectsWithTag returns only objects that are active at this moment, and Unity
		// throws if the tag is not defined in the project. Objects that are inactive during Start
		// are never added. The order of the returned array becomes the order of the list, which
		// decides which object Pop hands out first.
		GameObject[] GameObjects1_1 = GameObject.FindGameObjectsWithTag("EnemPos1");
		// An empty result leaves the list empty, so later pops on it have no position to give.
		for (int i = 0; i< GameObjects1_1.Length; i++) {
			Wave1Positions.Add(GameObjects1_1[i]);
		}
		GameObject[] GameObjects1_2 = GameObject.FindGameObjectsWithTag("EnemPos2");
		for (int i = 0; i< GameObjects1_2.Length; i++) {
			Wave2Positions.Add(GameObjects1_2[i]);
		}
		GameObject[] GameObjects1_3 = GameObject.FindGameObjectsWithTag("EnemPos3");
		for (int i = 0; i< GameObjects1_3.Length; i++) {
			Wave3Positions.Add(GameObjects1_3[i]);
		}
		GameObject[] GameObjects1_4 = GameObject.FindGameObjectsWithTag("EnemPos4");
		for (int i = 0; i< GameObjects1_4.Length; i++) {
			Wave4Positions.Add(GameObjects1_4[i]);
		}
		GameObject[] GameObjects1_5 = GameObject.FindGameObjectsWithTag("EnemPos5");
		for (int i = 0; i< GameObjects1_5.Length; i++) {
			Wave5Positions.Add(GameObjects1_5[i]);
		}
		// The local array names group the tags in fives (GameObjects2_1 holds tag EnemPos6). Each
		// array still feeds the list with the tag's own number, so EnemPos6 goes to
		// Wave6Positions.
		GameObject[] GameObjects2_1 = GameObject.FindGameObjectsWithTag("EnemPos6");
		for (int i = 0; i< GameObjects2_1.Length; i++) {
			Wave6Positions.Add(GameObjects2_1[i]);
		}
		GameObject[] GameObjects2_2 = GameObject.FindGameObjectsWithTag("EnemPos7");
		for (int i = 0; i< GameObjects2_2.Length; i++) {
			Wave7Positions.Add(GameObjects2_2[i]);
		}
		GameObject[] GameObjects2_3 = GameObject.FindGameObjectsWithTag("EnemPos8");
		for (int i = 0; i< GameObjects2_3.Length; i++) {
			Wave8Positions.Add(GameObjects2_3[i]);
		}
		GameObject[] GameObjects2_4 = GameObject.FindGameObjectsWithTag("EnemPos9");
		for (int i = 0; i< GameObjects2_4.Length; i++) {
			Wave9Positions.Add(GameObjects2_4[i]);
		}
		GameObject[] GameObjects2_5 = GameObject.FindGameObjectsWithTag("EnemPos10");
		for (int i = 0; i< GameObjects2_5.Length; i++) {
			Wave10Positions.Add(GameObjects2_5[i]);
		}
		GameObject[] GameObjects3_1 = GameObject.FindGameObjectsWithTag("EnemPos11");
		for (int i = 0; i< GameObjects3_1.Length; i++) {
			Wave11Positions.Add(GameObjects3_1[i]);
		}
		GameObject[] GameObjects3_2 = GameObject.FindGameObjectsWithTag("EnemPos12");
		for (int i = 0; i< GameObjects3_2.Length; i++) {
			Wave12Positions.Add(GameObjects3_2[i]);
		}
		GameObject[] GameObjects3_3 = GameObject.FindGameObjectsWithTag("EnemPos13");
		for (int i = 0; i< GameObjects3_3.Length; i++) {
			Wave13Positions.Add(GameObjects3_3[i]);
		}
		GameObject[] GameObjects3_4 = GameObject.FindGameObjectsWithTag("EnemPos14");
		for (int i = 0; i< GameObjects3_4.Length; i++) {
			Wave14Positions.Add(GameObjects3_4[i]);
		}
		GameObject[] GameObjects3_5 = GameObject.FindGameObjectsWithTag("EnemPos15");
		for (int i = 0; i< GameObjects3_5.Length; i++) {
			Wave15Positions.Add(GameObjects3_5[i]);
		}
		GameObject[] GameObjects4_1 = GameObject.FindGameObjectsWithTag("EnemPos16");
		for (int i = 0; i< GameObjects4_1.Length; i++) {
			Wave16Positions.Add(GameObjects4_1[i]);
		}
		GameObject[] GameObjects4_2 = GameObject.FindGameObjectsWithTag("EnemPos17");
		for (int i = 0; i< GameObjects4_2.Length; i++) {
			Wave17Positions.Add(GameObjects4_2[i]);
		}
		GameObject[] GameObjects4_3 = GameObject.FindGameObjectsWithTag("EnemPos18");
		for (int i = 0; i< GameObjects4_3.Length; i++) {
			Wave18Positions.Add(GameObjects4_3[i]);
		}
		GameObject[] GameObjects4_4 = GameObject.FindGameObjectsWithTag("EnemPos19");
		for (int i = 0; i< GameObjects4_4.Length; i++) {
			Wave19Positions.Add(GameObjects4_4[i]);
		}
		GameObject[] GameObjects4_5 = GameObject.FindGameObjectsWithTag("EnemPos20");
		for (int i = 0; i< GameObjects4_5.Length; i++) {
			Wave20Positions.Add(GameObjects4_5[i]);
		}
		// Same naming pattern: GameObjectsN_M reads tag EnemPos(5*(N-1)+M). For example, 5_1 gives
		// 5*4+1 = 21.
		GameObject[] GameObjects5_1 = GameObject.FindGameObjectsWithTag("EnemPos21");
		for (int i = 0; i< GameObjects5_1.Length; i++) {
			Wave21Positions.Add(GameObjects5_1[i]);
		}
		GameObject[] GameObjects5_2 = GameObject.FindGameObjectsWithTag("EnemPos22");
		for (int i = 0; i< GameObjects5_2.Length; i++) {
			Wave22Positions.Add(GameObjects5_2[i]);
		}
		GameObject[] GameObjects5_3 = GameObject.FindGameObjectsWithTag("EnemPos23");
		for (int i = 0; i< GameObjects5_3.Length; i++) {
			Wave23Positions.Add(GameObjects5_3[i]);
		}
		GameObject[] GameObjects5_4 = GameObject.FindGameObjectsWithTag("EnemPos24");
		for (int i = 0; i< GameObjects5_4.Length; i++) {
			Wave24Positions.Add(GameObjects5_4[i]);
		}
		// After this loop all twenty-five lists exist, and changePosition can draw from them.
		GameObject[] GameObjects5_5 = GameObject.FindGameObjectsWithTag("EnemPos25");
		for (int i = 0; i< GameObjects5_5.Length; i++) {
			Wave25Positions.Add(GameObjects5_5[i]);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Returns a position object for the current PlayerMovement.index by popping one entry from the
	/// list that the index selects and storing it in tempObj. The index comes from a static field
	/// rather than a parameter, so the caller must set it before calling. Each matched call removes
	/// an entry, so two calls for the same index give two different objects while the list still
	/// has entries.
	/// </summary>
	public GameObject changePosition(){
		// Indices come in pairs per list. For indices 0 to 37 the list number is index / 2 + 1;
		// for example, index 5 gives 5/2+1 = 3, which is Wave3Positions. For indices 38 to 75 the
		// list number is (index - 38) / 2 + 1, so only lists 1 to 19 are reached.
		switch(PlayerMovement.index){
		// Indices 0 and 1 both draw from Wave1Positions, so one pair of steps uses up two
		// positions from the same list.
		case 0:
			tempObj = Wave1Positions.Pop();
			break;
		case 1:
			tempObj = Wave1Positions.Pop();
			break;
		case 2:
			tempObj = Wave2Positions.Pop();
			break;
		case 3:
			tempObj = Wave2Positions.Pop();
			break;
		case 4:
			tempObj = Wave3Positions.Pop();
			break;
		case 5:
			tempObj = Wave3Positions.Pop();
			break;
		case 6:
			tempObj = Wave4Positions.Pop();
			break;
		case 7:
			tempObj = Wave4Positions.Pop();
			break;
		case 8:
			tempObj = Wave5Positions.Pop();
			break;
		case 9:
			tempObj = Wave5Positions.Pop();
			break;
		case 10:
			tempObj = Wave6Positions.Pop();
			break;
		case 11:
			tempObj = Wave6Positions.Pop();
			break;
		case 12:
			tempObj = Wave7Positions.Pop();
			break;
		case 13:
			tempObj = Wave7Positions.Pop();
			break;
		// Index 14 gives 14/2+1 = 8, which is Wave8Positions.
		case 14:
			tempObj = Wave8Positions.Pop();
			break;
		case 15:
			tempObj = Wave8Positions.Pop();
			break;
		case 16:
			tempObj = Wave9Positions.Pop();
			break;
		case 17:
			tempObj = Wave9Positions.Pop();
			break;
		case 18:
			tempObj = Wave10Positions.Pop();
			break;
		case 19:
			tempObj = Wave10Positions.Pop();
			break;
		case 20:
			tempObj = Wave11Positions.Pop();
			break;
		case 21:
			tempObj = Wave11Positions.Pop();
			break;
		case 22:
			tempObj = Wave12Positions.Pop();
			break;
		case 23:
			tempObj = Wave12Positions.Pop();
			break;
		case 24:
			tempObj = Wave13Positions.Pop();
			break;
		case 25:
			tempObj = Wave13Positions.Pop();
			break;
		case 26:
			tempObj = Wave14Positions.Pop();
			break;
		case 27:
			tempObj = Wave14Positions.Pop();
			break;
		case 28:
			tempObj = Wave15Positions.Pop();
			break;
		case 29:
			tempObj = Wave15Positions.Pop();
			break;
		// Indices 30 and 31 use Wave16Positions; indices 36 and 37 are the last pair before the
		// mapping wraps.
		case 30:
			tempObj = Wave16Positions.Pop();
			break;
		case 31:
			tempObj = Wave16Positions.Pop();
			break;
		case 32:
			tempObj = Wave17Positions.Pop();
			break;
		case 33:
			tempObj = Wave17Positions.Pop();
			break;
		case 34:
			tempObj = Wave18Positions.Pop();
			break;
		case 35:
			tempObj = Wave18Positions.Pop();
			break;
		case 36:
			tempObj = Wave19Positions.Pop();
			break;
		case 37:
			tempObj = Wave19Positions.Pop();
			break;
		// From index 38 the mapping restarts at Wave1Positions, so this list is popped again after
		// indices 0 and 1. It can only hand out entries that the first pass left behind.
		case 38:
			tempObj = Wave1Positions.Pop();
			break;
		case 39:
			tempObj = Wave1Positions.Pop();
			break;
		case 40:
			tempObj = Wave2Positions.Pop();
			break;
		case 41:
			tempObj = Wave2Positions.Pop();
			break;
		case 42:
			tempObj = Wave3Positions.Pop();
			break;
		case 43:
			tempObj = Wave3Positions.Pop();
			break;
		case 44:
			tempObj = Wave4Positions.Pop();
			break;
		case 45:
			tempObj = Wave4Positions.Pop();
			break;
		case 46:
			tempObj = Wave5Positions.Pop();
			break;
		case 47:
			tempObj = Wave5Positions.Pop();
			break;
		case 48:
			tempObj = Wave6Positions.Pop();
			break;
		case 49:
			tempObj = Wave6Positions.Pop();
			break;
		case 50:
			tempObj = Wave7Positions.Pop();
			break;
		case 51:
			tempObj = Wave7Positions.Pop();
			break;
		case 52:
			tempObj = Wave8Positions.Pop();
			break;
		case 53:
			tempObj = Wave8Positions.Pop();
			break;
		// Index 54 gives (54 - 38) / 2 + 1 = 9, which is Wave9Positions.
		case 54:
			tempObj = Wave9Positions.Pop();
			break;
		case 55:
			tempObj = Wave9Positions.Pop();
			break;
		case 56:
			tempObj = Wave10Positions.Pop();
			break;
		case 57:
			tempObj = Wave10Positions.Pop();
			break;
		case 58:
			tempObj = Wave11Positions.Pop();
			break;
		case 59:
			tempObj = Wave11Positions.Pop();
			break;
		case 60:
			tempObj = Wave12Positions.Pop();
			break;
		case 61:
			tempObj = Wave12Positions.Pop();
			break;
		case 62:
			tempObj = Wave13Positions.Pop();
			break;
		case 63:
			tempObj = Wave13Positions.Pop();
			break;
		case 64:
			tempObj = Wave14Positions.Pop();
			break;
		case 65:
			tempObj = Wave14Positions.Pop();
			break;
		case 66:
			tempObj = Wave15Positions.Pop();
			break;
		case 67:
			tempObj = Wave15Positions.Pop();
			break;
		case 68:
			tempObj = Wave16Positions.Pop();
			break;
		case 69:
			tempObj = Wave16Positions.Pop();
			break;
		case 70:
			tempObj = Wave17Positions.Pop();
			break;
		case 71:
			tempObj = Wave17Positions.Pop();
			break;
		case 72:
			tempObj = Wave18Positions.Pop();
			break;
		case 73:
			tempObj = Wave18Positions.Pop();
			break;
		// Indices 74 and 75 are the last ones handled, and both use Wave19Positions.
		case 74:
			tempObj = Wave19Positions.Pop();
			break;
		case 75:
			tempObj = Wave19Positions.Pop();
			break;
		// Negative indices and any index above 75 skip popping, so tempObj keeps the object from
		// the previous call and that object is returned again.
		default:
			break;
		}
		// The result is returned from the field rather than a local, so it can still be read from
		// tempObj after the call.
		return tempObj;
	}
}
