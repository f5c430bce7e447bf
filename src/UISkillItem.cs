/*
 * The elf skill button of the game play page (hidden while no skill is offered).
 */
using UnityEngine;

public class UISkillItem : MonoBehaviour
{
}
