/*
 * A Mode subclass with no members of its own, so all of its behaviour comes from Mode.
 */
using UnityEngine;

public class BlockAllExceptRest : Mode {

}
