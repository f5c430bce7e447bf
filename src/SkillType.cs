/*
 * Two skill kinds, and skill IDs with explicit codes 20001 to 20005.
 */
using UnityEngine;

   public enum SkillType
    {
        单体攻击,
        序列攻击,
    }
   public enum SKILL_ID_LIST
   {
       SKILL_A1 = 20001,
       SKILL_A2 = 20002,
       SKILL_A3 = 20003,
       SKILL_B  = 20004,
       SKILL_C = 20005
   }
