/// <summary>
/// One character's saved choices: an ID per item (0 means nothing chosen) and, for the make-up that
/// fades in, its opacity from 0 to 1. A struct, so the static slots in PersonajInit need no instance.
/// </summary>
public struct Car
{
    // Machiaj
    public int IDMRuj;
    public int IDMSprancene;
    public int IDMBlush;
    public int IDMFard;
    public int IDMGene;
    public int IDMGloss;
    public int IDMOchi;
    public int IDMTus;

    // Haine si accesorii
    public int IDColanti;
    public int IDPantofi;
    public int IDFusta;
    public int IDBluza;
    public int IDRochie;
    public int IDColier;
    public int IDCoafura;
    public int IDManusi;
    public int IDPoseta;
    public int IDCercei;
    public int IDCoronita;
    public int IDbuchet;
    public int IDVoal;

    public float procRuj;
    public float procBlush;
    public float procFard;
    public float procGloss;
    public float procTus;
}
