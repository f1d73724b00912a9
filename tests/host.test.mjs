// Host-side tests: Install, Load, StartScripts and Stop as the game drives them, and the C# test
// resource's run, which must close with no failure.
import assert from 'node:assert/strict';
import path from 'node:path';
import { test } from 'node:test';
import { fileURLToPath } from 'node:url';
import { boot, load, root, start, stop } from '../stubs/host/host.mjs';

const repo = path.join(path.dirname(fileURLToPath(import.meta.url)), '..');
const built = (project, name) => path.join(repo, project, 'bin/Release/net10.0', name);
const suite = built('tests', 'Rennolor.Tests.dll');
const greeter = built('examples/Greeter', 'Greeter.dll');

const lines = [];
const closing = /^\[resource 1\] info: \d+ passed, \d+ failed$/;
await boot({ print: (line) => lines.push(line) });

/** Waits for a printed line that matches, and gives it. */
async function printed(pattern, from = 0) {
  for (let waited = 0; waited < 30000; waited += 20) {
    const line = lines.slice(from).find((candidate) => pattern.test(candidate));
    if (line) return line;
    await new Promise((resolve) => setTimeout(resolve, 20));
  }
  assert.fail(`no line matched ${pattern}`);
}

let handed;

test('StartScripts starts the public scripts in declaration order', async () => {
  root(1).core.Events.listen = (name, fn) => {
    handed = fn;
  };
  Object.defineProperty(root(1).core, 'Fresh', { get: () => ({}) });
  await load(1, suite);
  assert.deepEqual(start(1), ['Rennolor.Tests.Suite', 'Rennolor.Tests.Handover']);
  assert.equal(typeof handed, 'function');
});

test('the C# test resource passes every case', async () => {
  const count = await printed(closing);
  console.log(lines.filter((line) => line.startsWith('[resource 1] error: FAIL')).concat(count).join('\n'));
  assert.match(count, / 0 failed$/);
  assert.doesNotMatch(count, / 0 passed/);
});

test('Install sends Console output to the log, split into lines; Log writes at its levels', async () => {
  await printed(closing);
  const expected = ['info: 1.5', 'warn: 2.5', 'error: null', 'info: false', 'info: first', 'info: second part', 'info: tail'];
  const start = lines.indexOf('[resource 1] info: 1.5');
  assert.deepEqual(lines.slice(start, start + expected.length), expected.map((line) => `[resource 1] ${line}`));
});

test('StartScripts fails for a resource with no assemblies, or with no script', async () => {
  assert.throws(() => start(99), /The resource has no assemblies/);
  await load(98, built('src', 'Rennolor.dll'));
  assert.throws(() => start(98), /The resource's assemblies have no public class deriving from Rennolor.Script/);
  stop(98);
});

test('callbacks run as their resource; Stop forgets the resource\'s callbacks and its resolved paths', async () => {
  await printed(closing);
  const sent = [];
  root(2).core.Chat = { sendToAll: (text) => sent.push(`first ${text}`) };
  await load(2, greeter);
  start(2);
  // A callback runs as the resource that handed it over, whichever started last.
  assert.equal(handed('x'), 'pong x from 1');
  await printed(/^\[resource 2\] info: Still here after the delay$/);
  stop(1);
  assert.throws(() => handed('x'), /The C# function is gone \(its resource stopped\)/);

  stop(2);
  root(2).core.Chat = { sendToAll: (text) => sent.push(`second ${text}`) };
  const from = lines.length;
  await load(2, greeter);
  start(2);
  await printed(/^\[resource 2\] info: Still here after the delay$/, from);
  stop(2);
  assert.deepEqual(sent, ['first Hello', 'second Hello']);
});
