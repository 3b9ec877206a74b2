/*
 * A one-shot item box. The first HitBox call switches on ItemBox and empty, plays itemSound and
 * spawns one or more items from the items array at the box position under itemHolder. It then
 * disables the box itself. Later calls do nothing because beenHit stays true.
 */
using UnityEngine;

public class lep_Box : MonoBehaviour {
	public GameObject player;
	public GameObject ItemBox;
	public GameObject empty;
	public Transform itemHolder;
	public GameObject[] items;

	private bool beenHit;

	public bool random;
	public bool LifeItem;
	public bool SpeedItem;
	public bool ShieldItem;
	public AudioClip itemSound;

	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void HitBox () {
		if (beenHit == false) {
			beenHit = true;
			ItemBox.SetActive (true);
			empty.SetActive (true);
			AudioSource.PlayClipAtPoint(itemSound, transform.position);
			if (random == true) {
				// The int overload of Random.Range excludes its upper bound, so random picks any
				// index from 0 to items.Length - 1. The flags below can add more items in the same
				// hit.
				GameObject itemInstance1 = Instantiate(items[Random.Range(0, items.Length)], transform.position, Quaternion.identity);
				itemInstance1.transform.parent = itemHolder.transform;
			}
			// Life, speed and shield items sit at indices 0, 1 and 2, so items needs three entries
			// when all three flags are used.
			if (LifeItem == true) {
				GameObject itemInstance2 = Instantiate(items[0], transform.position, Quaternion.identity);
				itemInstance2.transform.parent = itemHolder.transform;
			}


			if (SpeedItem == true) {
				GameObject itemInstance3 = Instantiate(items[1], transform.position, Quaternion.identity);
				itemInstance3.transform.parent = itemHolder.transform;
			}

			if (ShieldItem == true) {
				GameObject itemInstance4 = Instantiate(items[2], transform.position, Quaternion.identity);
				itemInstance4.transform.parent = itemHolder.transform;
			}

			// Disabling the box object ends its collisions. hideItemBox acts on ItemBox, which is
			// a separate object.
			gameObject.SetActive (false);
		}
		else {}
	}

	public void hideItemBox () {
		ItemBox.SetActive (false);
	}
}
