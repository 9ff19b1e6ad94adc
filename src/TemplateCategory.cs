/*
 * Base for shop categories: an identified list of models, set up by Init.
 */
using System;
using System.Collections.Generic;

[Serializable]
public abstract class TemplateCategory<T> : IdentifierClass where T : TemplateModel
{
    public List<T> Models = new List<T>();
    public abstract void Init();
}
