using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems; // required when using Event data
using System.Collections.Generic; // required for list
using System.Linq;// required when using LINQ

// Attach this to the canvas object. It will detect objects tagged UIDraggable and let you drag them around. 


public class DragAndDrop : MonoBehaviour
{
    public const string DRAGGABLE_TAG = "UIDraggable"; // Items must be tagged this

	public GameObject AlphaValue;
	public GameObject Mana1;
	public GameObject Mana2;
	public GameObject Mana3;
	public Button sageataST;
	public Button sageataDR;

    private List<RaycastResult> hitObjects = new List<RaycastResult>();  // list that will hold ray cast hits. private means only this class instance can access it.

    private bool dragging;  // true while the object is being dragged.
    public static int itemDragedID;
    private Vector3 MovingPosition;
    public static bool Moving;

    private Vector2 originalPosition;    // where the object was before dragging. We'll use this if we can't drop it successfully.
    private Transform objectToDrag;  // Which object is the user dragging? No drag = null.
    private Image objectToDragImage;
    public static bool  isDragd = false;

    private GameObject trueParent;

    void Update()  // Update is called once per frame
    {
        try
        {
            if (Input.GetMouseButtonDown(0))  // left button mouse down
            {
                // Only the first raycast hit is checked, so a draggable sitting under any other UI
                // element that takes raycasts cannot be picked up.
                objectToDrag = GetDraggableTransformUnderMouse();  // find the UI element under the mouse that is tagged UIDraggable

                if (objectToDrag != null)
                {
                    // Without braces only the left arrow depends on the name check; the right
                    // arrow is disabled for every drag, including R1, R2 and R3.
                    if(objectToDrag.name != "R1" && objectToDrag.name != "R2" && objectToDrag.name != "R3")
                        sageataST.enabled = false;
                    sageataDR.enabled = false;
                    dragging = true;

                    // Remembered so release can put the item back under the same parent.
                    trueParent = objectToDrag.transform.parent.gameObject;
                    // With the remover active the object stays under its parent and is not rotated
                    // and no hand is shown.
                    if (ApplyMakeup.Remover == true) { 
                    }else{
                        // The drag lifts it five levels up so it draws above the panels it came from.
                        objectToDrag.SetParent(objectToDrag.transform.parent.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.parent);

                        // The first letter of the object's name selects the behaviour: names
                        // starting with R are not tilted, and R or G shows Mana3, B shows Mana2,
                        // and T, Q, S or F show Mana1.
                        if (objectToDrag.name[0] != 'R')
                            objectToDrag.transform.rotation = Quaternion.Euler(0f, 0f, 30f);
                        if (objectToDrag.name[0] == 'R' || objectToDrag.name[0] == 'G')
                        {
                            Mana3.SetActive(true);
                            if (AlphaValue != null)
                            {
                                AlphaValue.SetActive(true);
                            }
                        }
                        else if (objectToDrag.name[0] == 'B')
                        {
                            Mana2.SetActive(true);
                            if (AlphaValue != null)
                            {
                                AlphaValue.SetActive(true);
                            }
                        }
                        else if (objectToDrag.name[0] == 'T' || objectToDrag.name[0] == 'Q' || objectToDrag.name[0] == 'S' || objectToDrag.name[0] == 'F')
                        {
                            // QRemover1 starts with Q but must not show Mana1.
                            if (objectToDrag.name != "QRemover1")
                            {
                                Mana1.SetActive(true);
                            }
                            if ((AlphaValue != null && objectToDrag.name[0] == 'T') || (AlphaValue != null && objectToDrag.name[0] == 'S'))
                            {
                                AlphaValue.SetActive(false);
                            }
                        }
                    }

                    originalPosition = objectToDrag.position;		// save original position
                    objectToDragImage = objectToDrag.GetComponent<Image>();
                    // Must run after the object is found and before the next frame's raycast, or
                    // the dragged image would be the only thing ever hit under the pointer.
                    objectToDragImage.raycastTarget = false;    // make raycasts ignore this object. Otherwise we can't tell what is under it. This is reset when dragging is done.
                }
            }

            if (dragging)
            {
                // Moving is true only on frames where the pointer position changed since the last
                // frame, so other code can react to motion rather than to merely holding.
                Moving = false;
                objectToDrag.position = Input.mousePosition;  // move UI element to where the user's finger is. 

                if (MovingPosition != Input.mousePosition)
                {
                    MovingPosition = Input.mousePosition;
                    Moving = true;
                }
            }

            // This runs on every release, even with nothing dragged; objectToDrag is then null,
            // and the empty catch swallows the exception, which also skips the resets below.
            if (Input.GetMouseButtonUp(0))  // left button mouse up
            {
                objectToDrag.position = originalPosition;		// snap object back to original position or somewhere useful
                objectToDrag.transform.rotation = Quaternion.Euler(0f, 0f, 0f);

                objectToDrag.SetParent(trueParent.transform);

                // R1, R2 and R3 leave the left arrow non-interactable after the drop, while other
                // items re-enable it.
                if (objectToDrag.name == "R1" || objectToDrag.name == "R2" || objectToDrag.name == "R3")
                    sageataST.interactable = false;
                else
                    sageataST.enabled = true;
                sageataDR.enabled = true;
                // Must be restored before objectToDrag is cleared, since the cached image is the
                // only remaining reference.
                objectToDragImage.raycastTarget = true;		// restore the UI element to receive raycasts
                objectToDrag = null;
                dragging = false;

                if (AlphaValue != null)
                {
                    AlphaValue.SetActive(false);
                }
                Mana1.SetActive(false);
                Mana2.SetActive(false);
                Mana3.SetActive(false);
            }
        }
        catch (System.Exception)
        {
        }

    }

	GameObject GetObjectUnderMouse()
	{
		var pointer = new PointerEventData(EventSystem.current);  // event sytem required to read mouse data
		pointer.position = Input.mousePosition;
		EventSystem.current.RaycastAll(pointer, hitObjects);  // get a list of everything the ray hits

		// RaycastAll fills the list sorted front to back, so First is the topmost UI element.
		if (hitObjects.Count <= 0) return null;  else  return hitObjects.First().gameObject;  // if there are no hits, return null. Otherwise return first hit converted to a game object.
	}


    Transform GetDraggableTransformUnderMouse() // Find the top UI object the mouse is over that is draggable. Null if mouse is not over a draggable object.
    {
        GameObject clickedObject = GetObjectUnderMouse();

        if (clickedObject != null && clickedObject.tag == DRAGGABLE_TAG)  return clickedObject.transform;  // Only return the raycast hit if it is tagged draggable.

        return null; // Return null if none of the ray cast hits were tagged UIdraggable
    }
}
