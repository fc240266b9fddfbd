/*
 * Lazily yields every node reachable from a root, using an explicit stack instead of recursion.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.ApplicationControl.Service;

public static class Traverse
{
    public static IEnumerable<T> AsDepthFirst<T>(this T root, Func<T, IEnumerable<T>> childrenFunc)
    {
        var stack = new Stack<T>();
        stack.Push(root);
        while (stack.Count != 0)
        {
            var current = stack.Pop();
            yield return current;
            // Children are pushed in order and popped in reverse. A root with children B then C
            // yields root, C, C's subtree, then B. There is no visited set, so a node reachable by
            // two paths is yielded twice.
            foreach (var child in childrenFunc(current))
            {
                stack.Push(child);
            }
        }
    }
}
