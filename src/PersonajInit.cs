/*
 * Holds the outfit and makeup IDs that every dress-up component reads and writes: one static Car
 * for the main character and a static four-entry array for the friends. Start and ResetAll zero
 * the same fields, and the friends get only their clothing and hair IDs reset.
 */
using UnityEngine;

public class PersonajInit : MonoBehaviour
{
    public static Car MainCharacter;
	/// <summary>
	/// The four slots are indexed by PersonajDressupBFF.SelectedBFF; changeSecChar there only
	/// cycles through 1 to 3, but ChangeCharacter can select slot 0.
	/// </summary>
	public static Car[] BFF = new Car[4];
    // Start is called before the first frame update
    void Start()
    {
		// Unity does not order Start calls across objects by default, so a dress-up component
		// whose Start runs first draws from the values present before this reset.
		MainCharacter.IDMRuj= 0;
		MainCharacter.IDMSprancene= 0;
		MainCharacter.IDMBlush= 0;
		MainCharacter.IDMFard = 0;
		MainCharacter.IDMGene= 0;
		MainCharacter.IDMGloss= 0;
		MainCharacter.IDMOchi= 0;
		MainCharacter.IDMTus = 0;
		MainCharacter.IDColanti= 0;
		MainCharacter.IDPantofi = 0;
		MainCharacter.IDFusta = 0;
		MainCharacter.IDBluza = 0;
		MainCharacter.IDRochie= 0;
		MainCharacter.IDColier = 0;
		MainCharacter.IDCoafura = 0;
		MainCharacter.IDManusi = 0;
		MainCharacter.IDPoseta = 0;
		MainCharacter.IDCercei = 0;
		MainCharacter.IDCoronita = 0;
		MainCharacter.procRuj = 0;
		MainCharacter.procBlush = 0;
		MainCharacter.procFard = 0;
		MainCharacter.procGloss = 0;
		MainCharacter.procTus = 0;
        MainCharacter.IDbuchet = 0;
        MainCharacter.IDVoal = 0;

		// For friend entries, the makeup fields, IDbuchet and IDVoal are left as they were.
		for (int i = 0; i < BFF.Length; i++)
		{
			BFF[i].IDColanti = 0;
			BFF[i].IDPantofi = 0;
			BFF[i].IDFusta = 0;
			BFF[i].IDBluza = 0;
			BFF[i].IDRochie = 0;
			BFF[i].IDColier = 0;
			BFF[i].IDCoafura = 0;
			BFF[i].IDManusi = 0;
			BFF[i].IDPoseta = 0;
			BFF[i].IDCercei = 0;
            BFF[i].IDCoronita = 0;
		}
    }

    /// <summary>
    /// Being static, it lets callers such as PersonajDressup.ResetAll clear the data without an
    /// instance; it repeats Start's assignments exactly.
    /// </summary>
    public static void ResetAll()
    {
		MainCharacter.IDMRuj= 0;
		MainCharacter.IDMSprancene= 0;
		MainCharacter.IDMBlush= 0;
		MainCharacter.IDMFard = 0;
		MainCharacter.IDMGene= 0;
		MainCharacter.IDMGloss= 0;
		MainCharacter.IDMOchi= 0;
		MainCharacter.IDMTus = 0;
		MainCharacter.IDColanti= 0;
		MainCharacter.IDPantofi = 0;
		MainCharacter.IDFusta = 0;
		MainCharacter.IDBluza = 0;
		MainCharacter.IDRochie= 0;
		MainCharacter.IDColier = 0;
		MainCharacter.IDCoafura = 0;
		MainCharacter.IDManusi = 0;
		MainCharacter.IDPoseta = 0;
		MainCharacter.IDCercei = 0;
		MainCharacter.IDCoronita = 0;
		MainCharacter.procRuj = 0;
		MainCharacter.procBlush = 0;
		MainCharacter.procFard = 0;
		MainCharacter.procGloss = 0;
		MainCharacter.procTus = 0;
        MainCharacter.IDbuchet = 0;
        MainCharacter.IDVoal = 0;

		for (int i = 0; i < BFF.Length; i++)
		{
			BFF[i].IDColanti = 0;
			BFF[i].IDPantofi = 0;
			BFF[i].IDFusta = 0;
			BFF[i].IDBluza = 0;
			BFF[i].IDRochie = 0;
			BFF[i].IDColier = 0;
			BFF[i].IDCoafura = 0;
			BFF[i].IDManusi = 0;
			BFF[i].IDPoseta = 0;
			BFF[i].IDCercei = 0;
            BFF[i].IDCoronita = 0;
		}
    }
}
